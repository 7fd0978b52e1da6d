using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace yr
{
    public class VisTimeTests
    {
        static readonly string varsel = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "varsel.xml");

        [Fact]
        public void ViserPeriodenFraVarselet()
        {
            using (var form = new VisTime(Program.lesVarsel(varsel), 0))
            {
                Assert.Equal("-2°C", form.Controls["labelTemp"].Text);
                Assert.Equal("2026-12-13T00:00:00", form.Controls["dato"].Text);
                Assert.Equal("Sørvest, Lett bris", form.Controls["vind"].Text);
                Assert.Equal("1012.3", form.Controls["lufttrykk"].Text);
            }
        }

        [Fact]
        public void StartApnerForstePeriodeOgSluttSomSisteVinduLukkes()
        {
            Exception feil = null;
            var traad = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    try
                    {
                        Form form = Application.OpenForms[0];
                        Assert.Equal("2026-12-13T00:00:00", form.Controls["dato"].Text);
                        form.Menu.MenuItems[0].PerformClick();
                    }
                    catch (Exception ex) { feil = ex; Application.ExitThread(); }
                };
                timer.Start();
                Program.Main(new[] { varsel });
            });
            traad.IsBackground = true;
            traad.Start();
            Assert.True(traad.Join(20000));
            Assert.Null(feil);
        }
    }
}
