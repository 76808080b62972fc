using System.Windows.Forms;
using Tests.Support;
using Xunit;

namespace Tests.Installer
{
    /// <summary>The installer's key page as a user types a key into it.</summary>
    public class InstallerKeyPageTests
    {
        [Fact]
        public void AKeyTypedIntoTheFirstBoxRunsOnIntoTheNextBoxes()
        {
            string root = Child.NewRoot();
            Medium.Write(root, "paid");
            Child.Run(root, typeof(InstallerKeyPageTests), nameof(TypeKeyBody));
        }

        static void TypeKeyBody()
        {
            using (Wizard w = new Wizard())
            {
                w.Next();
                w.Get<RadioButton>("radioButton2_1").PerformClick();
                w.Next();
                Assert.Equal(3, w.Page);
                TextBox first = w.Get<TextBox>("textBox3_1");
                first.Focus();
                w.WaitFor(() => first.Focused);
                // each character goes to the box that has the focus, as typing does
                foreach (char c in "ABCDEFGHJK")
                {
                    ((TextBox)w.Frm.ActiveControl).AppendText(c.ToString());
                    // Lets the box's handlers move the focus before the next character goes to
                    // ActiveControl.
                    Wizard.Pump(20);
                }
                // Four characters per box: the 10 typed give 4, 4 and 2, with the focus left in
                // the third box.
                Assert.Equal(new[] { "ABCD", "EFGH", "JK" },
                    new[] { first.Text, w.Get<TextBox>("textBox3_2").Text, w.Get<TextBox>("textBox3_3").Text });
                Assert.True(w.Get<TextBox>("textBox3_3").Focused);
            }
        }
    }
}
