/*
 * Checks the embedded resources by reflection and by building forms: every resource property
 * returns a value, each listed dialog constructs with a non-empty client area, and the opening
 * form's communication combos hold the expected choices.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DORBETEC.Tests
{
    /// <summary>
    /// The embedded resources: every typed key resolves, and each dialog that loads its own .resx
    /// can be built (needs a display; run under xvfb-run).
    /// </summary>
    public class ResourceTests
    {
        [Fact]
        public void EveryDeclaredKeyResolves()
        {
            // ResourceManager and Culture are accessors, not resources, so dropping them leaves
            // one property per key.
            var props = typeof(DORBETEC.Properties.Resources)
                .GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(p => p.Name != "ResourceManager" && p.Name != "Culture")
                .ToList();

            Assert.Equal(1629, props.Count);
            // Selecting names rather than counting them makes a failure list the keys that return
            // null.
            Assert.Empty(props.Where(p => p.GetValue(null) == null).Select(p => p.Name));
        }

        [Fact]
        public void EachDialogCanBeConstructed()
        {
            // Factories, not instances, so each dialog is built, checked and disposed before the
            // next is created.
            Func<Form>[] dialogs =
            {
                () => new DataUpdateForm(null, null, false),
                () => new formComAutoSearch(null),
                () => new formOpening(null),
                () => new formOptionSet(null),
                () => new formPasswordInput(""),
                () => new formPasswordSet("", ""),
                () => new formSIF(null),
                () => new formSettingDisp(null),
                () => new formSubDisp_File(null),
                () => new formSubDisp_TRS(null),
            };
            foreach (var create in dialogs)
            {
                using (Form f = create())
                {
                    // The form's Name is the failure message, naming the dialog whose layout came
                    // out empty.
                    Assert.True(f.ClientSize.Width > 0 && f.ClientSize.Height > 0, f.Name);
                }
            }
        }

        [Fact]
        public void OpeningCombosOfferTheStoredSettings()
        {
            using (var f = new formOpening(null))
            {
                Assert.Equal(16, f.cmbCommNo.Items.Count);
                Assert.Contains("Modbus RTU", f.cmbCommProtocol.Items.Cast<string>());
                // Exact sequences pin both the entries and their order, while the protocol list
                // only has to contain Modbus RTU.
                Assert.Equal(new[] { "9600", "19200", "38400", "57600" }, f.cmbCommSpeed.Items.Cast<string>());
                Assert.Equal(new[] { "8 none", "8 even", "8 odd" }, f.cmbCommDatabitParity.Items.Cast<string>());
                Assert.Equal(new[] { "1", "2" }, f.cmbCommStopbit.Items.Cast<string>());
            }
        }
    }
}
