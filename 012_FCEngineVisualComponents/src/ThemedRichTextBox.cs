/*
 * Gives a RichTextBox a visual-style edit border in place of the classic 3D client edge, when the
 * box uses BorderStyle.Fixed3D and visual styles are on. In that case CreateParams drops the
 * client-edge style. WM_NCCALCSIZE handling asks the theme how thick the EDIT border is, stores
 * each side's width in _borderRect and shrinks the client area to match. WM_NCPAINT handling then
 * paints the themed border into the remaining band, in the state that fits Enabled and ReadOnly. A
 * theme change re-reads the window styles.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;

namespace FCEngine.VisualComponents
{
    /// <summary>
    /// Custom themed <see cref="RichTextBox"/> control.
    /// </summary>
    internal class ThemedRichTextBox : RichTextBox
    {

        #region Native class
        /// <summary>
        /// Win32 interop; the structures use default sequential layout, field for field, so the
        /// native calls read and write them directly.
        /// </summary>
        internal sealed class Native
        {
            #region DLLVersionInfo structure
            /// <summary>
            /// Filled by DllGetVersion, which needs cbSize set to the structure's size before the
            /// call.
            /// </summary>
            public struct DLLVersionInfo
            {
                public int cbSize;
                public int dwMajorVersion;
                public int dwMinorVersion;
                public int dwBuildNumber;
                public int dwPlatformID;
            }
            #endregion

            #region Rect structure
            /// <summary>
            /// Four ints in RECT order, so it can be marshalled to and from the native calls and
            /// message parameters.
            /// </summary>
            public struct Rect
            {
                public Rect(int left, int top, int right, int bottom)
                {
                    this.Left = left;
                    this.Top = top;
                    this.Right = right;
                    this.Bottom = bottom;
                }

                public int Left;
                public int Top;
                public int Right;
                public int Bottom;

                /// <summary>
                /// Height and Width count both edges: Left 0 and Right 9 give a width of 10.
                /// </summary>
                public int Height { get { return this.Bottom - this.Top + 1; } }
                public int Width { get { return this.Right - this.Left + 1; } }

                /// <summary>
                /// Negative arguments shrink the rectangle on every side, as wmNccalcsize does with
                /// -1.
                /// </summary>
                public void Inflate(int width, int height)
                {
                    Left -= width;
                    Top -= height;
                    Right += width;
                    Bottom += height;
                }

                public override int GetHashCode()
                {
                    // XORs Left with shifted combinations of Top, Width and Height, so all four
                    // fields affect the hash.
                    return
                      Left ^
                      ((Top << 13) | (Top >> 0x13)) ^
                      ((Width << 0x1a) | (Width >> 6)) ^
                      ((Height << 7) | (Height >> 0x19));
                }
            }
            #endregion

            #region NCCALCSIZE_PARAMS structure
            /// <summary>
            /// Used when WM_NCCALCSIZE has a nonzero wParam: rgrc0 holds the proposed window
            /// rectangle on entry and the client rectangle on return.
            /// </summary>
            public struct NCCALCSIZE_PARAMS
            {
                public Rect rgrc0;
                public Rect rgrc1;
                public Rect rgrc2;
                public IntPtr lppos;
            }
            #endregion

            public const int WVR_HREDRAW = 0x100;
            public const int WVR_VREDRAW = 0x200;
            /// <summary>
            /// Returned from WM_NCCALCSIZE to ask for a full redraw when the size changes in either
            /// direction.
            /// </summary>
            public const int WVR_REDRAW = WVR_HREDRAW | WVR_VREDRAW;
            public const int WM_THEMECHANGED = 0x031A;
            public const int WM_NCCALCSIZE = 0x83;
            public const int WM_NCPAINT = 0x85;
            public const int EP_EDITTEXT = 1;
            public const int ETS_DISABLED = 4;
            public const int ETS_NORMAL = 1;
            public const int ETS_READONLY = 6;
            public const int WS_EX_CLIENTEDGE = 0x200;

            [DllImport("user32.dll")]
            public static extern bool GetWindowRect(IntPtr hWnd, out Rect lpRect);
            [DllImport("user32.dll")]
            public static extern IntPtr GetWindowDC(IntPtr hWnd);
            [DllImport("user32.dll")]
            public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
            [DllImport("gdi32.dll")]
            public static extern int ExcludeClipRect(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
            [DllImport("comctl32.dll")]
            public static extern int DllGetVersion(ref DLLVersionInfo version);
            [DllImport("UxTheme.dll")]
            public static extern bool IsAppThemed();
            [DllImport("UxTheme.dll")]
            public static extern bool IsThemeActive();
            [DllImport("uxtheme.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
            public static extern IntPtr OpenThemeData(IntPtr hWnd, String classList);
            [DllImport("uxtheme.dll")]
            public static extern int CloseThemeData(IntPtr hTheme);
            [DllImport("uxtheme")]
            public static extern int IsThemeBackgroundPartiallyTransparent(IntPtr hTheme, int iPartId, int iStateId);
            [DllImport("uxtheme")]
            public static extern int GetThemeBackgroundContentRect(IntPtr hTheme, IntPtr hdc, int iPartId, int iStateId, ref Rect pBoundingRect, out Rect pContentRect);
            [DllImport("uxtheme")]
            public static extern int DrawThemeBackground(IntPtr hTheme, IntPtr hdc, int iPartId, int iStateId, ref Rect pRect, IntPtr pClipRect);
            /// <summary>
            /// This overload takes the clip rectangle by reference; the one above takes IntPtr so
            /// that IntPtr.Zero can mean no clipping.
            /// </summary>
            [DllImport("uxtheme")]
            public static extern int DrawThemeBackground(IntPtr hTheme, IntPtr hdc, int iPartId, int iStateId, ref Rect pRect, ref Rect pClipRect);
            [DllImport("uxtheme")]
            public static extern int DrawThemeParentBackground(IntPtr hWnd, IntPtr hdc, ref Rect pRect);
        }
        #endregion

         // Fields
         //
        Native.Rect _borderRect;

        // Properties
        //
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams;

                createParams = base.CreateParams;

                // The bit is toggled only after checking that it is set, so the XOR always clears
                // WS_EX_CLIENTEDGE and the system draws no sunken edge where the themed border
                // goes.
                if (this.renderWithVisualStyles() &&
                  (createParams.ExStyle & Native.WS_EX_CLIENTEDGE) == Native.WS_EX_CLIENTEDGE)
                {
                    createParams.ExStyle = createParams.ExStyle ^ Native.WS_EX_CLIENTEDGE;
                }
                return createParams;
            }
        }

        // Methods
        //
        /// <summary>
        /// Mono keeps wrapping the text at the width the box had before its window was made;
        /// wrapping again takes the width it has now.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (this.WordWrap)
            {
                // Toggling runs only when wrapping is on, so the setting ends as it started.
                this.WordWrap = false;
                this.WordWrap = true;
            }
        }

        /// <summary>
        /// Process Windows messages to check whether the control border should be drawn or not
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case Native.WM_NCPAINT:
                    this.wmNcpaint(ref m);
                    break;
                // Check if the control border must be painted
                case Native.WM_NCCALCSIZE:
                    {
                        this.wmNccalcsize(ref m);
                        break;
                    }
                case Native.WM_THEMECHANGED:
                    // UpdateStyles re-reads CreateParams, so the client edge is dropped or
                    // restored to follow the new theme state.
                    this.UpdateStyles();
                    break;
                // Not interesting, the base call will suffice
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Calculates the size of the themed border
        /// </summary>
        /// <param name="m"></param>
        private void wmNccalcsize(ref Message m)
        {
            Native.Rect rectangle;
            Native.Rect contentRect;
            Native.NCCALCSIZE_PARAMS nCCALCSIZEPARAM = new Native.NCCALCSIZE_PARAMS();
            IntPtr hDC;
            IntPtr hTheme;
            int iStatus;

            // Default handling runs first; the themed adjustment is applied on top of its result,
            // and only when custom painting is in effect.
            base.WndProc(ref m);
            if (!this.renderWithVisualStyles())
            {
                return;
            }
            // With wParam zero, lParam points to a single rectangle; otherwise it points to an
            // NCCALCSIZE_PARAMS whose first rectangle is the one to adjust.
            if (m.WParam == IntPtr.Zero)
            {
                rectangle = (Native.Rect)Marshal.PtrToStructure(m.LParam, typeof(Native.Rect));
            }
            else
            {
                nCCALCSIZEPARAM = (Native.NCCALCSIZE_PARAMS)Marshal.PtrToStructure(m.LParam, typeof(Native.NCCALCSIZE_PARAMS));
                rectangle = nCCALCSIZEPARAM.rgrc0;
            }

            // donnees intermediaires
            hDC = Native.GetWindowDC(this.Handle);
            // ouvrir le style de l'élément demandé
            hTheme = Native.OpenThemeData(this.Handle, "EDIT");
            iStatus = Native.GetThemeBackgroundContentRect(hTheme, hDC, Native.EP_EDITTEXT, Native.ETS_NORMAL, ref rectangle, out contentRect);
            // Zero means the theme call succeeded. The content rectangle shrinks by one pixel per
            // side, and _borderRect then holds side thicknesses, not a rectangle: window
            // (100,100)-(300,200) with content (102,102)-(298,198) becomes (103,103)-(297,197),
            // giving 3 on every side.
            if (iStatus == 0)
            {
                contentRect.Inflate(-1, -1);
                _borderRect = new Native.Rect(contentRect.Left - rectangle.Left, contentRect.Top - rectangle.Top, rectangle.Right - contentRect.Right, rectangle.Bottom - contentRect.Bottom);
                // The shrunk content rectangle becomes the client area, written back in the same
                // form the message arrived in.
                if (m.WParam == IntPtr.Zero)
                {
                    Marshal.StructureToPtr(contentRect, m.LParam, false);
                }
                else
                {
                    nCCALCSIZEPARAM.rgrc0 = contentRect;
                    Marshal.StructureToPtr(nCCALCSIZEPARAM, m.LParam, false);
                }
                m.Result = new IntPtr(Native.WVR_REDRAW);
            }
            // The theme handle and window DC are released whether or not the call succeeded; on
            // failure _borderRect keeps its earlier value.
            Native.CloseThemeData(hTheme);
            Native.ReleaseDC(this.Handle, hDC);
        }

        /// <summary>
        /// Draws the border
        /// </summary>
        /// <param name="m"></param>
        private void wmNcpaint(ref Message m)
        {
            int iPart, iState;
            Native.Rect rectangle, contentRect;
            IntPtr hDC;
            IntPtr hTheme;

            base.WndProc(ref m);
            if (!this.renderWithVisualStyles())
            {
                return;
            }
            iPart = Native.EP_EDITTEXT;
            // Disabled takes precedence over read-only, and read-only over normal.
            if (this.Enabled)
            {
                if (this.ReadOnly)
                {
                    iState = Native.ETS_READONLY;
                }
                else
                {
                    iState = Native.ETS_NORMAL;
                }
            }
            else
            {
                iState = Native.ETS_DISABLED;
            }
            Native.GetWindowRect(this.Handle, out rectangle);
            // GetWindowRect gives screen coordinates, but the window DC is window-relative, so the
            // rectangle is moved to the origin: (200,150)-(500,350) becomes (0,0)-(300,200).
            rectangle.Right = rectangle.Right - rectangle.Left;
            rectangle.Bottom = rectangle.Bottom - rectangle.Top;
            rectangle.Top = rectangle.Left = 0;
            hDC = Native.GetWindowDC(this.Handle);
            contentRect = rectangle;
            // Insets the window rectangle by the side widths found in wmNccalcsize; excluding that
            // area from the clip leaves only the border band to draw into.
            contentRect.Left = contentRect.Left + _borderRect.Left;
            contentRect.Top = contentRect.Top + _borderRect.Top;
            contentRect.Right = contentRect.Right - _borderRect.Right;
            contentRect.Bottom = contentRect.Bottom - _borderRect.Bottom;
            Native.ExcludeClipRect(hDC, contentRect.Left, contentRect.Top, contentRect.Right, contentRect.Bottom);
            hTheme = Native.OpenThemeData(this.Handle, "EDIT");
            // When the theme's edit background has transparent parts, the parent's background is
            // painted first so it shows through.
            if (Native.IsThemeBackgroundPartiallyTransparent(hTheme, Native.EP_EDITTEXT, Native.ETS_NORMAL) != 0)
            {
                Native.DrawThemeParentBackground(this.Handle, hDC, ref rectangle);
            }
            Native.DrawThemeBackground(hTheme, hDC, iPart, iState, ref rectangle, IntPtr.Zero);
            Native.CloseThemeData(hTheme);
            Native.ReleaseDC(this.Handle, hDC);
            // A zero result marks the message as handled once the themed border has been drawn
            // over the default frame.
            m.Result = IntPtr.Zero;
        }

        /// <summary>
        /// Checks whether visual styles are to be used or not.
        /// </summary>
        /// <returns>True if borders are to be custom painted, or false.</returns>
        private bool renderWithVisualStyles()
        {
            // Custom painting applies only to Fixed3D borders; other border styles keep the
            // default non-client handling.
            return (this.BorderStyle == BorderStyle.Fixed3D) && this.visualStylesEnabled();
        }

        /// <summary>
        /// Check if visual styles are enabled for this application
        /// </summary>
        /// <returns></returns>
        private bool visualStylesEnabled()
        {
            Native.DLLVersionInfo dLLVersion;
            int iStatus;
            PropertyInfo prpRenderWithVisualStyles;

            // Application.RenderWithVisualStyles is looked up by reflection; when it exists, it is
            // read as a static property and alone decides the answer.
            prpRenderWithVisualStyles = typeof(Application).GetProperty("RenderWithVisualStyles");
            if (prpRenderWithVisualStyles != null)
            {
                return (bool)prpRenderWithVisualStyles.GetValue(null, null);
            }

            // When that property is absent, all of the following must hold: an NT platform at
            // version 5.1 or later, a comctl32 major version above 5, and a theme that is active
            // and applied to this application. Any failed step returns false.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                if ((Environment.OSVersion.Version.Major == 5) && (Environment.OSVersion.Version.Minor >= 1) ||
                    (Environment.OSVersion.Version.Major > 5))
                {
                    dLLVersion = new Native.DLLVersionInfo();
                    dLLVersion.cbSize = Marshal.SizeOf(typeof(Native.DLLVersionInfo));
                    iStatus = Native.DllGetVersion(ref dLLVersion);
                    if (iStatus == 0)
                    {
                        return ((dLLVersion.dwMajorVersion > 5) &&
                         Native.IsThemeActive() &&
                         Native.IsAppThemed());
                    }
                }
            }
            return false;
        }
    }
}
