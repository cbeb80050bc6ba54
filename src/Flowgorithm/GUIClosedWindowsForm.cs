/*
 * Provides the base for wrappers that own one form-backed IViewScreen. The base creates the form
 * on demand through Create, tracks whether it is open, and sizes it from Position values. IsOpen
 * needs both the internal flag and a form that exists and is not disposed, so a form closed by the
 * user counts as closed even before NotifyClosed. Every method that shows the window ends with
 * Refresh, so the subclass can push its content once the form exists. Positions are percentages of
 * the working area of the screen that holds the editor, clamped to fit inside it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class GUI
    {
        // Abstract class to manage a window based on the Form class.
        internal abstract class WindowFormUI
        {
            /// <summary>
            /// Null until the window is first created, and again after Hide.
            /// </summary>
            public IViewScreen ViewScreen;

            /// <summary>
            /// Set when the window is created or displayed; cleared by Hide and NotifyClosed.
            /// </summary>
            private bool isWindowOpen;

            public WindowFormUI()
            {
                this.isWindowOpen = false;
            }

            public abstract IViewScreen Create();
            public abstract void Refresh();

            /// <summary>
            /// Creates the window if needed and raises it without moving it. Any exception is
            /// swallowed, so a failure leaves the window as it was.
            /// </summary>
            public void BringToFront()
            {
                try
                {
                    if (!IsOpen)
                    {
                        ViewScreen = Create();
                        isWindowOpen = true;
                    }
                    ViewScreen.BringToFront();
                    Refresh();
                }
                catch { }
            }

            /// <summary>
            /// Works the same way as BringToFront but activates the window, giving it focus.
            /// </summary>
            public void MakeActive()
            {
                try
                {
                    if (!IsOpen)
                    {
                        ViewScreen = Create();
                        isWindowOpen = true;
                    }
                    ViewScreen.MakeActive();
                    Refresh();
                }
                catch { }
            }

            /// <summary>
            /// initialPos applies when the window has to be created, and openPos when it is already
            /// open. NoChange leaves the geometry to the form. Example: Display(true, NoChange)
            /// creates a closed window as the Subwindow letterbox and leaves an open one where it
            /// is.
            /// </summary>
            public void Display(bool bringToFront, Position initialPos, Position openPos, IViewScreen caller)
            {
                try
                {
                    Position pos;
                    if (!IsOpen)
                    {
                        ViewScreen = Create();
                        pos = initialPos;
                    }
                    else
                    {
                        pos = openPos;
                    }

                    // The flag is set before Refresh, so the subclass sees the window as open and
                    // sends its content to it.
                    isWindowOpen = true;
                    if (pos == Position.NoChange)
                    {
                        ViewScreen.Display(bringToFront);
                    }
                    else
                    {
                        Rectangle rect = getWindowPosition(ViewScreen, pos, caller);
                        ViewScreen.Display(bringToFront, rect.Location, rect.Size);
                    }

                    Refresh();
                }
                catch { }
            }
            public void Display(bool bringToFront, Position initialPos, Position openPos)
            {
                Display(bringToFront, initialPos, openPos, null);
            }
            public void Display(bool bringToFront, Position openPos)
            {
                Display(bringToFront, Position.Subwindow, openPos, null);
            }

            /// <summary>
            /// Closes the form only if it still exists and is not disposed. The open flag is
            /// cleared either way.
            /// </summary>
            public void Hide()
            {
                if (doesFormExist(ViewScreen as Form))
                {
                    (ViewScreen as Form)?.Close();
                    ViewScreen = null;
                }
                this.isWindowOpen = false;
            }

            /// <summary>
            /// Called after the form has closed on its own. Only the flag changes, and the
            /// ViewScreen reference is kept.
            /// </summary>
            public void NotifyClosed()
            {
                this.isWindowOpen = false;
            }

            /// <summary>
            /// A ViewScreen that is not a Form always reads as closed, because the cast yields
            /// null.
            /// </summary>
            public bool IsOpen
            {
                get
                {
                    return doesFormExist(ViewScreen as Form) && this.isWindowOpen;
                }
            }

            /// <summary>
            /// Run state, controls, settings and content updates are forwarded only to an open
            /// window. Only NotifyRunState swallows exceptions.
            /// </summary>
            public virtual void NotifyRunState(ExecuteState state)
            {
                try
                {
                    if (IsOpen)
                    {
                        ViewScreen.NotifyRunState(state);
                    }
                }
                catch { }
            }

            public void RefreshControls()
            {
                if (IsOpen)
                {
                    ViewScreen.RefreshControls();
                }
            }

            public void ApplySettings()
            {
                if (IsOpen)
                {
                    ViewScreen.ApplySettings();
                }
            }

            public void ContentUpdated(Image image)
            {
                if (IsOpen)
                {
                    ViewScreen.ContentUpdated(image);
                }
            }

            #region Private Methods

            private bool doesFormExist(Form form)
            {
                if (form == null)
                {
                    return false;
                }
                else if (form.IsDisposed)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            /// <summary>
            /// The window starts at the caller's right edge, level with the caller's top and as
            /// tall as the caller, and is percentWidth of the desktop wide. Example: with a
            /// 1920-wide area and 20%, the width is 384; positionWindowAbsolute then pulls it back
            /// left if it would run past the right edge.
            /// </summary>
            private Rectangle positionWindowRightOfCaller(IViewScreen screen, int percentWidth, IViewScreen caller)
            {
                Rectangle frame = GetDesktopArea(Editor.ViewScreen as Form);
                int height = caller.Size.Height;
                int width = frame.Width * percentWidth / 100;

                return positionWindowAbsolute(frame, caller.Location.X + caller.Size.Width, caller.Location.Y, width, height);
            }
            /// <summary>
            /// Centres a 4:3 box whose height is percentHeight of the area, using integer maths.
            /// Example: a 1920x1040 area at 70% gives height 728, width 970, top 156 and left 475,
            /// each offset by the area's origin.
            /// </summary>
            private Rectangle positionWindowLetterbox(IViewScreen screen, int percentHeight)
            {
                int width;
                int height;
                int top;
                int left;
                Rectangle frame = GetDesktopArea(Editor.ViewScreen as Form);

                height = frame.Height * percentHeight / 100;
                width = height * 4 / 3;
                top = frame.Top + (frame.Height - height) / 2;
                left = frame.Left + (frame.Width - width) / 2;

                return positionWindowAbsolute(frame, left, top, width, height);
            }
            /// <summary>
            /// Converts percentages of the area to pixels and truncates each value. Example: (50,
            /// 50, 50, 50) on a 1920x1040 area gives left 960, top 520 and size 960x520, offset by
            /// the area's origin.
            /// </summary>
            private Rectangle positionWindowPercent(IViewScreen screen, int percentLeft, int percentTop,
                 int percentWidth, int percentHeight)
            {
                int width;
                int height;
                int top;
                int left;
                Rectangle frame = GetDesktopArea(Editor.ViewScreen as Form);

                top = frame.Top + (int)(frame.Height * (percentTop / 100.0));
                left = frame.Left + (int)(frame.Width * (percentLeft / 100.0));
                width = (int)(frame.Width * (percentWidth / 100.0));
                height = (int)(frame.Height * (percentHeight / 100.0));

                return positionWindowAbsolute(frame, left, top, width, height);
            }

            /// <summary>
            /// Shrinks the size to fit first, so the later shifts can always bring the window
            /// inside. It then pulls the window up and left past the bottom and right edges, and
            /// finally pushes it down and right from the top and left edges.
            /// </summary>
            private Rectangle positionWindowAbsolute(Rectangle area, int left, int top, int width, int height)
            {
                // Check for borders and fix.
                if (width > area.Width)
                {
                    width = area.Width;
                }
                if (height > area.Height)
                {
                    height = area.Height;
                }
                if (top + height > area.Bottom)
                {
                    top = area.Bottom - height;
                }
                if (left + width > area.Right)
                {
                    left = area.Right - width;
                }
                if (left < area.Left)
                {
                    left = area.Left;
                }
                if (top < area.Top)
                {
                    top = area.Top;
                }

                return new Rectangle(left, top, width, height);
            }

            /// <summary>
            /// The "80" positions split the left 80% of the area into 40% columns, and Rightmost20
            /// fills the remaining 20%. Standard, Hidden and any other unlisted value fall to a 90%
            /// letterbox. RightOfCaller with no caller falls back to the 70% letterbox.
            /// </summary>
            private Rectangle getWindowPosition(IViewScreen current, Position position, IViewScreen caller)
            {
                Rectangle view;

                switch (position)
                {
                    case Position.NoChange:
                        view = new Rectangle(current.Location, current.Size);
                        break;

                    case Position.LeftHalf:
                        view = positionWindowPercent(current, 00, 00, 50, 100);
                        break;

                    case Position.LeftTop:
                        view = positionWindowPercent(current, 00, 00, 50, 50);
                        break;

                    case Position.LeftBottom:
                        view = positionWindowPercent(current, 00, 50, 50, 50);
                        break;

                    case Position.Left80Half:
                        view = positionWindowPercent(current, 00, 00, 40, 100);
                        break;

                    case Position.Left80Top:
                        view = positionWindowPercent(current, 00, 00, 40, 50);
                        break;

                    case Position.Left80Bottom:
                        view = positionWindowPercent(current, 00, 50, 40, 50);
                        break;

                    case Position.RightHalf:
                        view = positionWindowPercent(current, 50, 00, 50, 100);
                        break;

                    case Position.RightTop:
                        view = positionWindowPercent(current, 50, 00, 50, 50);
                        break;

                    case Position.RightBottom:
                        view = positionWindowPercent(current, 50, 50, 50, 50);
                        break;

                    case Position.Right80Half:
                        view = positionWindowPercent(current, 40, 00, 40, 100);
                        break;

                    case Position.Right80Top:
                        view = positionWindowPercent(current, 40, 00, 40, 50);
                        break;

                    case Position.Right80Bottom:
                        view = positionWindowPercent(current, 40, 50, 40, 50);
                        break;

                    case Position.Left80Full:
                        view = positionWindowPercent(current, 00, 00, 80, 100);
                        break;

                    case Position.Rightmost20:
                        view = positionWindowPercent(current, 80, 00, 20, 100);
                        break;

                    case Position.Subwindow:
                        view = positionWindowLetterbox(current, 70);
                        break;

                    case Position.RightOfCaller:
                        if (caller != null)
                        {
                            view = positionWindowRightOfCaller(current, 20, caller);
                        }
                        else
                        {
                            view = positionWindowLetterbox(current, 70);
                        }
                        break;

                    default:
                        view = positionWindowLetterbox(current, 90);
                        break;
                }

                return view;
            }

            #endregion
        }
    }
}
