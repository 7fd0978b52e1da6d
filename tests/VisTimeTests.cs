/*
 * Drives VisTime windows built from the varsel.xml fixture or from hand-made Time lists. The tests
 * check the texts shown, that the second menu item moves to the next period and stays on the last
 * one, that Program.Main survives that swap and ends when the first item closes the last window,
 * and which periods get an icon.
 */
using System;
using System.Collections.Generic;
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
                // The labels must show the fixture's first period: the temperature with °C
                // appended, From unchanged in dato, its clock part in tidspunkt, and the wind
                // direction and speed names joined by a comma.
                Assert.Equal("-2°C", form.Controls["labelTemp"].Text);
                Assert.Equal("2026-12-13T00:00:00", form.Controls["dato"].Text);
                Assert.Equal("00:00:00", form.Controls["tidspunkt"].Text);
                Assert.Equal("Sørvest, Lett bris", form.Controls["vind"].Text);
                Assert.Equal("1012.3", form.Controls["lufttrykk"].Text);
            }
        }

        [Fact]
        public void NesteViserNestePeriodeOgBlirPaaDenSiste()
        {
            var forste = new VisTime(Program.lesVarsel(varsel).GetRange(0, 2), 0);
            forste.Show();
            forste.Menu.MenuItems[1].PerformClick();
            Assert.True(forste.IsDisposed);
            Form andre = Application.OpenForms[0];
            Assert.Equal("2026-12-13T06:00:00", andre.Controls["dato"].Text);

            andre.Menu.MenuItems[1].PerformClick();
            Assert.False(andre.IsDisposed);
            Assert.Same(andre, Application.OpenForms[0]);
            Assert.Single(Application.OpenForms);
            andre.Dispose();
        }

        [Fact]
        public void ProgrammetGaarVidereEtterNesteOgSlutterNaarLukkLukkerSisteVindu()
        {
            var sett = new List<string>();
            Exception feil = null;
            // Main blocks in Application.Run, so it runs on its own thread. The Windows Forms
            // timer created here ticks on that thread's message loop and clicks the menus, and
            // Join gives up after twenty seconds.
            var traad = new Thread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    // A failure is stored and the loop is ended, so Join returns and the check on
                    // feil reports it.
                    try
                    {
                        Form form = Application.OpenForms[0];
                        sett.Add(Application.OpenForms.Count + " " + form.Controls["dato"].Text);
                        // Neste on the first window, Lukk on the second.
                        form.Menu.MenuItems[sett.Count == 1 ? 1 : 0].PerformClick();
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
            // Each entry shows one open window, so Neste closed the first window before the next
            // tick, and the lack of a third entry means Lukk ended the program.
            Assert.Equal(new[] { "1 2026-12-13T00:00:00", "1 2026-12-13T06:00:00" }, sett);
        }

        [Fact]
        public void IkonForNattperiodeOgIngenIkonUtenFil()
        {
            var natt = new Time { Period = 0, SymbolNumber = 3 };
            var ukjent = new Time { Period = 1, SymbolNumber = 99 };
            using (var form = new VisTime(new List<Time> { natt, ukjent }, 0))
                Assert.NotNull(((PictureBox)form.Controls["pictureBox1"]).Image);
            using (var form = new VisTime(new List<Time> { natt, ukjent }, 1))
                Assert.Null(((PictureBox)form.Controls["pictureBox1"]).Image);
        }
    }
}
