/*
 * Owner-draws WinForms menu items with a gray 24-pixel margin bar, a white body, a highlight box
 * for the selected item, and text with a drawn mnemonic underline and a right-aligned shortcut.
 * The AddHandlersToMenuItems overloads walk a menu tree, switch items to owner drawing and attach
 * MeasureItem and DrawItem, which then run for each item as Windows needs it. Brushes, the font
 * and the two string formats are created once and freed in Dispose, so one painter must outlive
 * every menu it handles. Icons are kept per item in a table that AddIcon replaces and ClearIcons
 * empties.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Cyritia.Main.Common;
using Cyritia.Main.CustomControls.Utils;
namespace Cyritia.Main.CustomControls
{
    public class MenuItemPainter:IDisposable
    {
        /// <summary>
        /// Maps each MenuItem to the ImagePositions value given for it. Each item has at most one
        /// entry.
        /// </summary>
        private readonly Hashtable mIcons = new Hashtable();

        private readonly Color mGrayBarColor = SystemColors.Control;
        private readonly SolidBrush mGrayBarBrush;
        
        
        private readonly Brush mWhiteBackgroundBrush = Utils.Colors.GetBrush(Common.ClientUtil.Colors.ImprovedColors.MenuBackground);
        private readonly Font mMenuTextFont = new Font("Microsoft Sans Serif", 8.5f, FontStyle.Regular, GraphicsUnit.Point);
        private readonly StringFormat mLeftCenterFormat = new StringFormat();
        private readonly StringFormat mRightCenterFormat = new StringFormat();

        public MenuItemPainter()
        {
            // Near alignment is used for item text and Far for shortcuts, both centered
            // vertically.
            mLeftCenterFormat = new StringFormat {Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center};
            mRightCenterFormat = new StringFormat {Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center};
            mGrayBarBrush = new SolidBrush(mGrayBarColor);
        }

        ~MenuItemPainter()
        {
        }

        public void Dispose()
        {
            ClearIcons();
            if (mGrayBarBrush != null) { mGrayBarBrush.Dispose(); }
            if (mWhiteBackgroundBrush != null) { mWhiteBackgroundBrush.Dispose(); }
            if (mMenuTextFont != null) { mMenuTextFont.Dispose(); }
            if (mLeftCenterFormat != null) { mLeftCenterFormat.Dispose(); }
            if (mRightCenterFormat != null) { mRightCenterFormat.Dispose(); }
             
        }

        

        public void AddHandlersToMenuItems(MainMenu mnu)
        {
            foreach (MenuItem itm in mnu.MenuItems)
            {
                AddHandlersToMenuAndSubMenus(itm);
            }
        }

        /// <summary>
        /// Unlike the main-menu overload, this owner-draws the top-level items too, then their
        /// descendants.
        /// </summary>
        public void AddHandlersToMenuItems(ContextMenu mnu)
        {
            foreach (MenuItem itm in mnu.MenuItems)
            {
                itm.MeasureItem += mnu_MeasureItem;
                itm.DrawItem += mnu_DrawItem;
                itm.OwnerDraw = true;
                AddHandlersToMenuAndSubMenus(itm);
            }
        }

        /// <summary>
        /// Only items beneath the items passed in become owner-drawn. The top-level items of a
        /// main menu keep their system drawing.
        /// </summary>
        private void AddHandlersToMenuAndSubMenus(MenuItem m)
        {
            foreach (MenuItem itm in m.MenuItems)
            {
                itm.MeasureItem += mnu_MeasureItem;
                itm.DrawItem += mnu_DrawItem;
                itm.OwnerDraw = true;
                if (itm.MenuItems.Count > 0) 
                {
                    AddHandlersToMenuAndSubMenus(itm);
                }
            }
        }
        /// <summary>
        /// A second call for the same item replaces its icon instead of throwing on a duplicate
        /// key.
        /// </summary>
        public void AddIcon(MenuItem mnuItem, ImagePositions icon)
        {
            if (mIcons.Contains(mnuItem))
            {
                mIcons[mnuItem] = icon;
            }
            else
            {
                mIcons.Add(mnuItem, icon);
            }
        }

        public void ClearIcons()
        {
            mIcons.Clear();
        }

        private void mnu_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
            MenuItem mi = null;
            mi = (MenuItem)sender;
            // A "-" caption marks a separator, which gets a 5-pixel row against 20 for a normal
            // item.
            if (mi.Text == "-")
            {
                e.ItemHeight = 5;
            }
            else
            {
                e.ItemHeight = 20;
            }
            // The width covers caption plus shortcut text plus 40 pixels for the margin bar and
            // padding, e.g. a measured 60.4 pixels rounds to 60 and gives 100.
            e.ItemWidth =Convert.ToInt32(e.Graphics.MeasureString(mi.Text + GetShortcutText(mi), mMenuTextFont).Width) + 40;
            mi = null;
        }
        /// <summary>
        /// This sub draws each menu item with custom colors defined above.
        /// </summary>
        private void mnu_DrawItem(object sender, DrawItemEventArgs e)
        {
            Graphics g = null;
            MenuItem mi = null;

            string shortcut = null;
            RectangleF txtBounds = new System.Drawing.RectangleF();
            Brush txtBrush = null;
            
            try
            {

                mi = (MenuItem)sender;
                g = e.Graphics;

                // The first 24 pixels form the gray bar and the rest is filled white, so every row
                // repaints its full bounds before text is drawn.
                g.FillRectangle(mGrayBarBrush, e.Bounds.Left, e.Bounds.Top, 24, e.Bounds.Height);
                g.FillRectangle(mWhiteBackgroundBrush, e.Bounds.Left + 24, e.Bounds.Top, e.Bounds.Width - 24, e.Bounds.Height);
                if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
                {
                    // The highlight is inset by about a pixel on each side, and the border
                    // rectangle is drawn just outside it.
                    g.FillRectangle(Utils.Colors.GetBrush(Common.ClientUtil.Colors.ImprovedColors.MenuSelectedBackGround), e.Bounds.Left + 2, e.Bounds.Top + 1, e.Bounds.Width - 3, e.Bounds.Height - 2);
                    g.DrawRectangle(Utils.Colors.GetPen(Common.ClientUtil.Colors.ImprovedColors.MenuSelectedRectangle), (float)(e.Bounds.Left + 1), (float)(e.Bounds.Top), (float)(e.Bounds.Width - 2), (float)(e.Bounds.Height - 1));
                }

                
                if (mi.Text == "-")
                {
                    // Separators start at 32 pixels so the line clears the gray bar, and it is
                    // drawn two pixels below the row top.
                    g.DrawLine(Utils.Colors.GetPen(Common.ClientUtil.Colors.ImprovedColors.MenuLine), (float)(e.Bounds.Left + 32), (float)(e.Bounds.Top + 2), (float)(e.Bounds.Left + e.Bounds.Width - 1), (float)(e.Bounds.Top + 2));
                }
                else
                {
                    txtBounds = new RectangleF(e.Bounds.Left + 32, e.Bounds.Top + 2, e.Bounds.Width - 35, e.Bounds.Height);
                    DrawString(mi.Text, e, txtBounds);
                    // A shortcut is drawn only when the item shows one and it is not
                    // Shortcut.None, whose value is zero.
                    if ((mi.ShowShortcut & ((int)mi.Shortcut) != 0))
                    {
                        if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
                        {
                            txtBrush = Brushes.Gray;
                        }
                        else
                        {
                            txtBrush = Brushes.Black;
                        }
                        shortcut = GetShortcutText(mi);
                        // The shortcut uses the whole row width less 10 pixels, right-aligned so
                        // it ends 10 pixels from the right edge.
                        txtBounds = new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 10, e.Bounds.Height);
                        g.DrawString(shortcut, mMenuTextFont, txtBrush, txtBounds, mRightCenterFormat);
                    }
                    
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Inserts plus signs into the enum name, e.g. Shortcut.CtrlShiftS gives "CtrlShiftS" and
        /// then "Ctrl+Shift+S".
        /// </summary>
        private string GetShortcutText(MenuItem mnuItem) 
        {
             return (mnuItem.Shortcut.ToString().Replace("Ctrl", "Ctrl+").Replace("Alt", "Alt+").Replace("Shift", "Shift+"));
        }

        /// <summary>
        /// Draws the caption without its first "&amp;" and underlines the character that followed
        /// it, measured in the text as drawn.
        /// </summary>
        private void DrawString(string str, DrawItemEventArgs e, RectangleF Bounds)
        {
            string strdisp = null;
            StringFormat fmt = new StringFormat();
            RectangleF txtBounds = new System.Drawing.RectangleF(0, 0, 300, 100);
            int amp = 0;

            Brush txtBrush = null;
            Pen p = null;
            if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled)
            {
                txtBrush = Brushes.Gray;
                p = Pens.Gray;
            }
            else
            {
                txtBrush = Brushes.Black;
                p = Pens.Black;
            }

            amp = str.IndexOf("&");

            // An "&" in the last position has nothing to underline, so the caption is drawn
            // exactly as given.
            if (amp != -1 & amp != str.Length - 1)
            {
                strdisp = str.Remove(amp, 1);
                e.Graphics.DrawString(strdisp, mMenuTextFont, txtBrush, Bounds.Left, Bounds.Top);
                // After removing the "&", the mnemonic character sits at the old "&" index. For
                // example, in "&File" it is index 0, the "F" in "File".
                fmt.SetMeasurableCharacterRanges(new CharacterRange[] { new CharacterRange(amp, 1) });
                txtBounds = e.Graphics.MeasureCharacterRanges(strdisp, mMenuTextFont, Bounds, fmt)[0].GetBounds(e.Graphics);
                // The underline sits 2 pixels above the bottom of the measured character box and
                // is trimmed by one pixel at each end.
                e.Graphics.DrawLine(p, txtBounds.Left + 1, txtBounds.Top + txtBounds.Height - 2,
                                    txtBounds.Left + txtBounds.Width - 1, txtBounds.Top + txtBounds.Height - 2);
            }
            else
            {
                e.Graphics.DrawString(str, mMenuTextFont, txtBrush, Bounds.Left, Bounds.Top);
            }
        }

    }
}
