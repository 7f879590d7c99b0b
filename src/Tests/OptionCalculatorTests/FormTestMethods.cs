using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Lormevex.OptionCalculator;

namespace Lormevex.Tests.OptionCalculatorTests
{
    /// <summary>
    /// Reaches the calculator's parts as a user does: controls and menu items by their names, and
    /// the protected On... methods through which a slider or a key raises its event.
    /// </summary>
    internal static class FormTestMethods
    {
        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        internal static ToolStripItem Item(Control parent, string stripName, string itemName)
        {
            return Item(Find<ToolStrip>(parent, stripName).Items, itemName);
        }

        /// <summary>
        /// Mono's ToolStripItemCollection.Find does not look into drop-down items, so this does.
        /// </summary>
        private static ToolStripItem Item(ToolStripItemCollection items, string itemName)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Name == itemName) return item;
                ToolStripDropDownItem menu = item as ToolStripDropDownItem;
                ToolStripItem found = menu == null ? null : Item(menu.DropDownItems, itemName);
                if (found != null) return found;
            }
            return null;
        }

        internal static void Click(OptionPricingControl controller, string itemName)
        {
            Item(controller, "menuStrip1", itemName).PerformClick();
        }

        internal static void Raise(object target, string onEvent, EventArgs e)
        {
            target.GetType().GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { e });
        }

        /// <summary>
        /// Each curve is sampled once per pixel column, so the middle column crosses it.
        /// </summary>
        internal static bool HasCurve(Bitmap layer, Color color)
        {
            for (int y = 0; y < layer.Height; y++)
            {
                if (layer.GetPixel(layer.Width / 2, y).ToArgb() == color.ToArgb()) return true;
            }
            return false;
        }
    }
}
