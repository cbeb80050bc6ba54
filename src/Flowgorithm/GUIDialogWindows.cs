/*
 * Defines the contract that modal edit dialogs follow: load input, show against a calling view,
 * report whether anything changed, and close on demand. A small base class creates a fresh dialog
 * on each Display and can force the latest one closed.
 */
using System;

namespace Flowgorithm
{
    partial class GUI
    {
        // Interface to which all dialog screens adhere.
        internal interface IDialog
        {
            void SetupInput(Object input);
            Object Display(IViewScreen caller);
            void ForceClose();

            bool Changed { get; }
        }

        internal abstract class WindowDialogUI
        {
            public abstract IDialog Create();

            private IDialog dialog = null;

            public void Display(Object input, IViewScreen view)
            {
                dialog = Create();

                dialog.SetupInput(input);
                dialog.Display(view);
            }

            public void Close()
            {
                dialog.ForceClose();
            }
        }
    }
}
