/*
 * Opens the password dialog without blocking, types a password and presses the form's accept
 * button, then checks that this single click sets Password, gives DialogResult.OK and hides the
 * form.
 */
using System.Windows.Forms;
using DKI_Library;
using Xunit;

namespace Mono.Tests
{
    // DKI_Library's dialogs under Xvfb.
    public class DKILibraryTests
    {
        [Fact]
        public void PasswordDialog_TakesTypedPasswordOnOk()
        {
            using (var form = new Form_Password_Get("Datenbank"))
            {
                form.Show();
                Assert.Equal("Datenbank", form.IST_Label_Title.Text);
                form.TextBox_Password.Text = "geheim";
                form.AcceptButton.PerformClick();
                Assert.Equal("geheim", form.Password);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.False(form.Visible);
            }
        }
    }
}
