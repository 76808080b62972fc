using System;
using System.Windows.Forms;
using OneSwingViewer;
using Xunit;

namespace Tests.Viewer
{
    /// <summary>The viewer's own controls pass focus along TabNext when the current one is hidden, as its window joins
    /// them (Viewer.Logic sets TabNext, the focus control answers IsFocus). Runs in a process of its own, since a walk
    /// without end ends the process.</summary>
    public class TabChainTests
    {
        [Fact]
        public void HidingTheCurrentControlOfAHiddenRingEndsTheWalk() { ViewerRun.InChildren(typeof(TabChainTests), nameof(RingBody)); }

        static void RingBody()
        {
            Type[] types = { typeof(OneSwingViewer.ButtonBase), typeof(TextBoxExt), typeof(ListViewExt), typeof(WebBrowserExt), typeof(CheckBoxExt), typeof(ComboBoxExt), typeof(TabControlExt) };
            using (Form form = new Form())
            {
                foreach (Type type in types)
                {
                    // two controls of one kind, each the other's TabNext; the second is hidden, then the current first one
                    Control first = (Control)Activator.CreateInstance(type), second = (Control)Activator.CreateInstance(type);
                    type.GetProperty("TabNext").SetValue(first, second);
                    type.GetProperty("TabNext").SetValue(second, first);
                    type.GetProperty("IsFocus").SetValue(first, (IsFocusControlHandler)(c => c == first));
                    form.Controls.AddRange(new[] { first, second });
                    form.Show();
                    second.Visible = false;
                    first.Visible = false;
                }
            }
        }
    }
}
