/*
 * Declares the contract that each window form implements so the wrappers can push rendered images,
 * run state and settings to it and move, raise or activate it. It also declares the Position
 * values that the layout code turns into screen rectangles.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Flowgorithm
{
    partial class GUI
    {
        #region GUI

        // Interface to which all view screens adhere
        internal interface IViewScreen
        {
            void ContentUpdated(Image view);
            void NotifyRunState(ExecuteState state);
            void ApplySettings();
            void RefreshControls();

            void Display(bool bringToFront, Point location, Size size);
            void Display(bool bringToFront);
            void BringToFront();
            void MakeActive();

            Size Size { get; }
            Point Location { get; }
        }

        /// <summary>
        /// Hidden tells LayoutWindows to close a window, and NoChange keeps its current geometry.
        /// The other values are the regions computed by getWindowPosition, with left regions
        /// numbered from 1 and right regions from 11.
        /// </summary>
        internal enum Position
        {
            Hidden = -1,
            NoChange = 0,
            LeftHalf = 1,
            LeftTop = 2,
            LeftBottom = 3,
            Left80Half = 4,
            Left80Top = 5,
            Left80Bottom = 6,
            RightHalf = 11,
            RightTop = 12,
            RightBottom = 13,
            Right80Half = 14,
            Right80Top = 15,
            Right80Bottom = 16,
            Standard = 21,
            Rightmost20 = 22,
            Left80Full = 23,
            Subwindow = 24,
            RightOfCaller = 25,
        }
        #endregion
    }
}
