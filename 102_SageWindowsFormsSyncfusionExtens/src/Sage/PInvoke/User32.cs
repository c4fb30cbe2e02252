using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Sage.PInvoke
{
    /// <summary>
    /// Calls into user32.dll.
    /// </summary>
    public static class User32
    {
        [DllImport("user32.dll", EntryPoint = "GetFocus")]
        private static extern IntPtr NativeGetFocus();

        /// <summary>
        /// The window that has the keyboard focus. Where there is no user32.dll (Mono on Linux),
        /// the focused control of the active form.
        /// </summary>
        public static IntPtr GetFocus()
        {
            try
            {
                return NativeGetFocus();
            }
            catch (DllNotFoundException)
            {
                Control control = Form.ActiveForm;
                while (control is ContainerControl container && container.ActiveControl != null)
                    control = container.ActiveControl;
                return control != null ? control.Handle : IntPtr.Zero;
            }
        }
    }
}
