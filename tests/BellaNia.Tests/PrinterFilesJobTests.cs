/*
 * Tests for the main window's file pages, read-only pages, auto update, Help items and printer
 * demo, which call the window's handlers by reflection and check the printer's replies over TCP.
 * Each test builds a MainWindow, usually runs Query so the pages fill, then selects a tree node
 * through Page to reach that node's user control. Dialogs that open modally are run through Modal,
 * whose WinForms timer ticks inside the dialog's own message loop and drives it. Background work
 * is awaited with Wait or MainWindow.WaitFor, which pump messages until the named worker is idle.
 * Results are checked in the page grids and also by asking the printer directly through Ask,
 * Listing or a status command. Each test instance gets its own temp folder, which Dispose deletes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ValleVo;
using Xunit;

namespace BellaNia.Tests
{
    // The file pages (fonts, images, stored labels, menu languages), the read-only pages, auto update,
    // the hidden Help items and the printer demo.
    public class PrinterFilesJobTests : IDisposable
    {
        /// <summary>
        /// Code page 28591 maps each byte 0–255 to the char of the same value and back. Control
        /// bytes and binary file contents therefore survive the string round trip in Ask, TempFile
        /// and the Bmp bytes sent as a string.
        /// </summary>
        static readonly Encoding Latin1 = Encoding.GetEncoding(28591);
        /// <summary>
        /// xunit makes one instance per test, so each test gets a folder of its own; "N" gives 32
        /// hex digits with no dashes.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public PrinterFilesJobTests()
        {
            Directory.CreateDirectory(dir);
        }

        /// <summary>
        /// The delete is recursive, so it also removes files a test wrote straight into the folder,
        /// such as the demo's .dpl files.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        static T Get<T>(object target, string name)
        {
            // Only the target's runtime type is searched, for public and non-public instance
            // fields, so private controls and workers of the forms can be read. A wrong name makes
            // GetField return null and this line throw NullReferenceException; a wrong T throws
            // InvalidCastException.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        static void Call(object target, string method, params object[] args)
        {
            // Any exception thrown by the called method reaches the test wrapped in
            // TargetInvocationException. A name with overloads throws AmbiguousMatchException.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        static void Click(object target, string handler)
        {
            // The handler gets a null sender and EventArgs.Empty, so handlers that read sender see
            // null; tests that need a real sender use Call.
            Call(target, handler, null, EventArgs.Empty);
        }

        /// <summary>Selects the tree node as a click does and gives its page's user control.</summary>
        static T Page<T>(MainWindow w, string node, string field = "m_UserControl")
        {
            // Nodes[0] is the root. Children are looked up by key, which gives null for an unknown
            // name, and the next line then throws.
            TreeNode n = w.Form.treeViewBRIBERIO.Nodes[0].Nodes[node];
            w.Form.treeViewBRIBERIO.SelectedNode = n;
            // The selection is made as a click would make it, and DoEvents lets the messages it
            // queued run before the page field is read.
            Application.DoEvents();
            // The page control is read from the TreeNode object itself, so the node's runtime type
            // must declare that field. Read-only pages pass m_PrinterStaticUserControl and the
            // memory page passes m_MemoryModulesUserControl.
            return Get<T>(n, field);
        }

        static void Wait(object owner, string worker)
        {
            // Messages are pumped until the named worker is idle. The extra DoEvents handles
            // messages still queued when it stopped, before the test reads grids or forms.
            MainWindow.WaitFor(() => !Get<BackgroundWorker>(owner, worker).IsBusy);
            Application.DoEvents();
        }

        /// <summary>Sends bytes straight to the stand-in printer and returns its reply (1 s of silence ends it).</summary>
        static string Ask(MainWindow w, string cmd)
        {
            // Each call opens a new connection and closes it on return, so calls never share a
            // reply.
            using (var c = new TcpClient("127.0.0.1", w.Printer.Port))
            {
                NetworkStream s = c.GetStream();
                byte[] b = Latin1.GetBytes(cmd);
                s.Write(b, 0, b.Length);
                // The timeout is set after the write and applies per Read. A full second with no
                // bytes makes Read throw IOException, and that is the normal end of a reply.
                s.ReadTimeout = 1000;
                var text = new StringBuilder();
                var buf = new byte[8192];
                // A reply longer than the buffer, say 10000 bytes, arrives in at least two reads
                // (8192 + 1808). The text is appended until the printer closes the connection
                // (Read returns 0) or goes silent.
                try
                {
                    int n;
                    while ((n = s.Read(buf, 0, buf.Length)) > 0) text.Append(Latin1.GetString(buf, 0, n));
                }
                catch (IOException)
                {
                }
                // A printer that says nothing within a second gives an empty string, not an error.
                return text.ToString();
            }
        }

        static string Listing(MainWindow w)
        {
            // The tests search this reply for module and file lines such as "MODULE: D\r50TINY,
            // 13, F\r".
            return Ask(w, "\x02Wet*\r");
        }

        /// <summary>Runs open, which shows a modal dialog; a timer hands the dialog to act, then closes it.</summary>
        static T Modal<T>(Action open, Action<T> act = null, Func<T, bool> match = null) where T : Form
        {
            // The closure sets seen and error from the timer tick; they are read after open
            // returns.
            T seen = null;
            Exception error = null;
            // A Windows Forms timer ticks on this thread through the message loop. While open()
            // blocks in the dialog's modal loop, the ticks still fire there.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms count, so a dialog that is built but not yet shown is not
                // picked up; match narrows the search when T is a general type like Form.
                seen = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (seen == null) return;
                // The timer stops before act runs, so a nested Modal inside act is driven only by
                // its own timer.
                timer.Stop();
                // An exception thrown in a tick would escape through the message loop, so it is
                // kept and rethrown after open returns.
                try { if (act != null) act(seen); }
                catch (Exception ex) { error = ex; }
                // Closing the dialog ends ShowDialog and lets open() return.
                seen.Close();
            };
            timer.Start();
            // If open shows no dialog of type T and returns, the timer never finds one, seen stays
            // null and the assertion below fails.
            open();
            timer.Dispose();
            if (error != null) throw new TargetInvocationException(error);
            Assert.NotNull(seen);
            // The returned form is already closed, but its controls can still be read, as the
            // tests do with its text boxes and grids.
            return seen;
        }

        string TempFile(string name, byte[] data)
        {
            string path = Path.Combine(dir, name);
            // Existing files with the same name in the test folder are overwritten.
            File.WriteAllBytes(path, data);
            return path;
        }

        static void Check(DataGridView grid, int row)
        {
            // Ticking the Include-Column cell marks the row as chosen for send, remove or print.
            // Rows are indexed from 0.
            grid.Rows[row].Cells["Include-Column"].Value = true;
        }

        static object[] Column(DataGridView grid, string column)
        {
            // The values come back in grid display order.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value).ToArray();
        }

        static void SendPage(MainWindow w)
        {
            // This is the main window's Send button, not the page's; its SendBackgroundWorker does
            // the transfer.
            w.Click("btnSend_Click");
            MainWindow.WaitFor(() => !w.Field<BackgroundWorker>("SendBackgroundWorker").IsBusy);
            Application.DoEvents();
        }

        /// <summary>Puts a 13-byte TrueType font 50TINY into module D, as a font download does.</summary>
        static void StoreFont(MainWindow w)
        {
            // The reply is ignored. The window learns of the font only at its next Query, so tests
            // call this before Query.
            Ask(w, "\x02iDT50TINY\r0000000D\0\x01\0\0tiny font");
        }

        static byte[] Bmp()
        {
            // A blank 8x8 bitmap is saved in BMP format, and the bytes of that file are returned.
            using (var b = new Bitmap(8, 8))
            using (var m = new MemoryStream())
            {
                b.Save(m, ImageFormat.Bmp);
                return m.ToArray();
            }
        }

        // A TrueType font and a PCL bitmap font (a header and one character, each with its length).
        [Fact]
        public void FontPickedInItsDialogIsDownloadedAndListed()
        {
            // The TrueType file is 4 + 9 = 13 bytes, which is the size the listing shows for
            // 50TINY.
            string file = TempFile("tiny.ttf", Latin1.GetBytes("\0\x01\0\0tiny font"));
            // The PCL file is 9 + 6 + 7 = 22 bytes, which is the size expected for S51.
            string pcl = TempFile("tiny.sfp", Latin1.GetBytes("\x1B)s4WDESC\x1B*c65E\x1B(s2WAB"));
            using (var w = new MainWindow())
            {
                w.Query();
                var page = Page<BRIBERIOFontImageUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_FONTS_NAME);
                Modal<BRIBERIO_SelectFontFileForm>(() => Click(page, "AddButton_Click"), dlg =>
                {
                    Get<TextBox>(dlg, "FontFileNameTB").Text = file;
                    Get<TextBox>(dlg, "FontIDTB").Text = "50";
                    Get<TextBox>(dlg, "FontNameOnPrinterTB").Text = "TINY";
                    Get<ComboBox>(dlg, "MemoryModulesCB").Text = "D";
                    // Add is pressed twice in one opening of the dialog, so it adds two rows
                    // before the timer closes it.
                    Click(dlg, "AddButton_Click");
                    // The second font keeps the name box and module from the first; only type,
                    // file and ID change.
                    Get<ComboBox>(dlg, "FontTypeComboBox").Text = "Bitmap (PCL)";
                    Get<TextBox>(dlg, "FontFileNameTB").Text = pcl;
                    Get<TextBox>(dlg, "FontIDTB").Text = "51";
                    Click(dlg, "AddButton_Click");
                });
                // Both rows must be ticked, or only the ticked one is sent.
                Check(page.NewFileDataGridView, 0);
                Check(page.NewFileDataGridView, 1);
                SendPage(w);
                string listing = Listing(w);
                Assert.Contains("MODULE: D\r50TINY, 13, F\r", listing);
                Assert.Contains("S51, 22, S\r", listing);
                // The page's on-printer grid shows the new font right after the send, with no
                // separate Query.
                Assert.Contains("50TINY", Column(page.FileOnPrinterDataGridView, "FontName-Column"));
            }
        }

        // A PCX image (a 16x2 run-length coded picture) to protected module Y.
        [Fact]
        public void ImagePickedInItsDialogIsDownloadedAndListed()
        {
            // The buffer is 130 bytes, and the listing must show that same size for LOGO in module
            // Y.
            var pcx = new byte[130];
            pcx[0] = 10; pcx[1] = 5; pcx[2] = 1; pcx[3] = 1; pcx[8] = 15; pcx[10] = 1; pcx[65] = 1; pcx[66] = 2; pcx[128] = 0xC4; pcx[129] = 0xFF;
            string file = TempFile("logo.pcx", pcx);
            using (var w = new MainWindow())
            {
                w.Query();
                var page = Page<BRIBERIOFontImageUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_IMAGES_NAME);
                Modal<BRIBERIO_SelectImageFileForm>(() => Click(page, "AddButton_Click"), dlg =>
                {
                    Get<TextBox>(dlg, "ImageFileNameTB").Text = file;
                    Get<TextBox>(dlg, "ImageNameOnPrinterTB").Text = "LOGO";
                    Get<ComboBox>(dlg, "ImageTypeComboBox").Text = "PCX";
                    Get<ComboBox>(dlg, "MemoryModulesCB").Text = "Y";
                    Click(dlg, "AddButton_Click");
                });
                Check(page.NewFileDataGridView, 0);
                SendPage(w);
                Assert.Contains("MODULE: Y\rLOGO, 130, G\r", Listing(w));
                Assert.Contains("LOGO", Column(page.FileOnPrinterDataGridView, "Image-Name-Column"));
            }
        }

        // A DPL label format and an EZ-Print format to protected module Y, whose CRC16 the printer checks.
        [Fact]
        public void StoredLabelsOfBothFormatsAreDownloadedAndListed()
        {
            string dpl = TempFile("hello.dpl", Latin1.GetBytes("\x02L\rD11\r1911000001000100HELLO\r"));
            string ez = TempFile("form.ez", Latin1.GetBytes("{FORM DATA}"));
            using (var w = new MainWindow())
            {
                w.Query();
                var page = Page<BRIBERIOFontImageUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_STORED_LABELS_NAME);
                Modal<DO_SelectStoredLabelFileForm>(() => Click(page, "AddButton_Click"), dlg =>
                {
                    Get<ComboBox>(dlg, "MemoryModulesCB").Text = "D";
                    // Dropped on the file box as an X11 drop hands it (string[] under FileDrop).
                    Call(dlg, "StoredLabelFileNameTB_DragDrop", Get<TextBox>(dlg, "StoredLabelFileNameTB"),
                         new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { dpl }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                    Get<TextBox>(dlg, "StoredLabelNameOnPrinterTB").Text = "HELLO";
                    // This first Add stores the DPL label for module D. The same dialog then adds
                    // the EZ-Print form for Y.
                    Click(dlg, "AddButton_Click");
                    Get<ComboBox>(dlg, "StoredLabelTypeComboBox").Text = "EZ-Print";
                    Get<ComboBox>(dlg, "MemoryModulesCB").Text = "Y";
                    Get<TextBox>(dlg, "StoredLabelFileNameTB").Text = ez;
                    Get<TextBox>(dlg, "VerTB").Text = "1.00";
                    Get<TextBox>(dlg, "N5TB").Text = "FORMA";
                    Get<TextBox>(dlg, "N1TB").Text = "Z";
                    Get<TextBox>(dlg, "DescriptionTB").Text = "test form";
                    Click(dlg, "AddButton_Click");
                });
                // EZ-Print first in a new dialog: the printer-name box, off and empty, is not asked for
                Modal<DO_SelectStoredLabelFileForm>(() => Click(page, "AddButton_Click"), dlg =>
                {
                    Get<ComboBox>(dlg, "StoredLabelTypeComboBox").Text = "EZ-Print";
                    Get<TextBox>(dlg, "StoredLabelFileNameTB").Text = ez;
                    Get<TextBox>(dlg, "N5TB").Text = "FORMB";
                    // This timer answers OK to any message box the Add raises, so the test cannot
                    // hang; the row count below shows the add still went through.
                    using (var refusal = new Timer { Interval = 100 })
                    {
                        refusal.Tick += (s, e) => Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.OK);
                        refusal.Start();
                        Click(dlg, "AddButton_Click");
                    }
                });
                // The three rows are HELLO and FORMA from the first dialog and FORMB from the
                // second.
                Assert.Equal(3, page.NewFileDataGridView.Rows.Count);
                // Only the first two rows are ticked, so FORMB is not sent.
                Check(page.NewFileDataGridView, 0);
                Check(page.NewFileDataGridView, 1);
                SendPage(w);
                string listing = Listing(w);
                Assert.Contains("HELLO, ", listing);
                // The expected size is the 11 bytes of "{FORM DATA}" plus 42 more.
                Assert.Contains("MODULE: Y\rFORMA, " + (42 + 11) + ", Z\r", listing);
                // The names are sorted because the test does not fix the grid's row order.
                Assert.Equal(new object[] { "FORMA", "HELLO" }, Column(page.FileOnPrinterDataGridView, "Image-Name-Column").OrderBy(n => n));

                // Abort while an EZ-Print format goes to Y: the module is protected again, so a label stored there is refused
                Modal<DO_SelectStoredLabelFileForm>(() => Click(page, "AddButton_Click"), dlg =>
                {
                    Get<ComboBox>(dlg, "StoredLabelTypeComboBox").Text = "EZ-Print";
                    Get<ComboBox>(dlg, "MemoryModulesCB").Text = "Y";
                    Get<TextBox>(dlg, "StoredLabelFileNameTB").Text = ez;
                    Get<TextBox>(dlg, "N5TB").Text = "FORMC";
                    Click(dlg, "AddButton_Click");
                });
                Check(page.NewFileDataGridView, 0);
                // Click returns once the send has started, so the progress form's Abort can be
                // pressed while the worker is still busy.
                w.Click("btnSend_Click");
                w.Form.g_BRIBERIOProgressForm.AbortButton.PerformClick();
                MainWindow.WaitFor(() => !w.Field<BackgroundWorker>("SendBackgroundWorker").IsBusy);
                // A label is sent straight to the printer with a request to store it in Y as
                // PROBE. The listing must not show that name.
                Ask(w, "\x02L\rD11\r1911000001000100X\rsYPROBE\r");
                Assert.DoesNotContain("PROBE", Listing(w));
            }
        }

        [Fact]
        public void MenuLanguageFileIsDownloadedAndListed()
        {
            // The file's text starts with its own name, TEST.DLN, which the listing and the grid
            // must show after the send.
            string file = TempFile("test.dln", Latin1.GetBytes("\u0002dXTEST.DLN\rMENU=Menu\r\nEXIT=Exit\r\n"));
            using (var w = new MainWindow())
            {
                w.Query();
                var page = Page<BRIBERIOFontImageUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_MENU_LANGUAGE_FILE_NAME);
                Modal<BRIBERIO_SelectMenuLanguageFileForm>(() => Click(page, "AddButton_Click"), dlg =>
                {
                    Get<TextBox>(dlg, "MenuLanguageFileTB").Text = file;
                    Click(dlg, "AddButton_Click");
                });
                Check(page.NewFileDataGridView, 0);
                SendPage(w);
                Assert.Contains("TEST.DLN, ", Listing(w));
                Assert.Contains("TEST.DLN", Column(page.FileOnPrinterDataGridView, "File-Name-Column"));
                // The Fonts node is still under the root after the language file is sent.
                Assert.NotNull(w.Form.treeViewBRIBERIO.Nodes[0].Nodes[BRIBERIO.BRIBERIO_TREEVIEW_FONTS_NAME]);
            }
        }

        [Fact]
        public void CheckedFileIsDeletedFromPrinterMemory()
        {
            using (var w = new MainWindow())
            {
                // The font is stored before Query, so the query lists it as row 0 of the
                // on-printer grid.
                StoreFont(w);
                w.Query();
                var page = Page<BRIBERIOFontImageUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_FONTS_NAME);
                Check(page.FileOnPrinterDataGridView, 0);
                Click(page, "RemoveImagesFromPrinterButton_Click");
                Wait(page, "RemoveImageFilesBackgroundWorker");
                Assert.DoesNotContain("50TINY", Listing(w));
                // Both the printer's listing and the page's grid lose the file.
                Assert.Equal(0, page.FileOnPrinterDataGridView.Rows.Count);
            }
        }

        // A stored DPL label is recalled twice, printed as stored and with its fields updated.
        [Fact]
        public void StoredLabelIsTestPrinted()
        {
            using (var w = new MainWindow())
            {
                // The label is put straight into module D before Query, so the stored-labels page
                // lists it as row 0.
                Ask(w, "\x02L\rD11\r1911000001000100HELLO\rsDHELLO\r");
                w.Query();
                var page = Page<BRIBERIOFontImageUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_STORED_LABELS_NAME);
                Check(page.FileOnPrinterDataGridView, 0);
                Click(page, "PrintButton_Click");
                Wait(page, "PrintFilesBackgroundWorker");
                // The status reply counts printed labels: two, the stored one and the one with its
                // fields updated.
                Assert.Contains("LABELS 2\r\n", Ask(w, "\u0001a"));
            }
        }

        [Fact]
        public void RefreshListsAFileStoredSinceTheQuery()
        {
            using (var w = new MainWindow())
            {
                w.Query();
                var page = Page<BRIBERIOFontImageUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_IMAGES_NAME);
                // Nothing is stored yet, so the grid starts empty and LOGO can only come from the
                // refresh.
                Assert.Equal(0, page.FileOnPrinterDataGridView.Rows.Count);
                // The BMP bytes pass through the Latin1 string unchanged, after the store command
                // and its line end.
                Ask(w, "\x02IDBLOGO\r\n" + Latin1.GetString(Bmp()));
                Click(page, "RefreshButton_Click");
                Wait(page, "RefreshBackgroundWorker");
                Assert.Contains("LOGO", Column(page.FileOnPrinterDataGridView, "Image-Name-Column"));
            }
        }

        [Fact]
        public void InternalFontsAreListed()
        {
            using (var w = new MainWindow())
            {
                var page = Page<BRIBERIOFontImageUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_FONTS_NAME);
                // Modal is given no act, so the form is only found and closed; its grid is read
                // afterwards.
                var fonts = Modal<BRIBERIO_InternalFontForm>(() => Click(page, "InternalFontsButton_Click"));
                Assert.Contains("S00", Column(Get<DataGridView>(fonts, "InternalFontDataGridView"), "FontIDColumn"));
            }
        }

        // Auto update, from the Auto Update page and from the Cloud Connectivity (HCC) page, which sets CA item 10
        [Fact]
        public void AutoUpdateRequestReachesThePrinter()
        {
            using (var w = new MainWindow())
            {
                w.Query();
                var page = Page<BRIBERIO_DataGridViewUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_CONFIG_UPGRADE_PACKAGE_NAME);
                // The auto-update button must be visible on this page after Query.
                Assert.True(page.SendAutoUpdateRequestButton.Visible);
                Click(page, "SendAutoUpdateRequestButton_Click");
                Wait(page, "BackGroundWorkerThread");
                // The request counter in the status reply goes to 1 for the one request sent from
                // this page.
                Assert.Contains("AUTO UPDATE REQUESTS 1\r\n", Ask(w, "\u0001a"));
                var hcc = Page<BRIBERIO_HCC_ParamUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_HCC_NAME);
                Click(hcc, "HCCAutoUpdateRequestButton_Click");
                Wait(hcc, "HCCBackgroundWorker");
                // The reply must contain item 10 set to 1.
                Assert.Contains(":10,1:", Ask(w, "\u0002KcQQQ\r\n"));
            }
        }

        // The print-head page exists for a print-head model only; Dot Check shows the printer's report.
        [Fact]
        public void DotCheckDetailsOfAPrintHeadModel()
        {
            // The model name is given to the printer helper, so the print-head page is built for a
            // print-head model.
            using (var w = new MainWindow(model: "RT412"))
            {
                w.Query();
                var page = Page<BRIBERIO_DataGridViewUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_PRINT_HEAD_INFORMATION);
                // The page must have rows, that is, values read from the printer.
                Assert.NotEqual(0, page.dataGridView.Rows.Count);
                var form = Modal<BRIBERIO_DotCheckForm>(() => Click(page, "DotCheckDetailsButton_Click"));
                Assert.Contains("DOT CHECK", Get<TextBox>(form, "ResultTextBox").Text);
            }
        }

        // Printer information and, on a battery model, smart battery; neither can be sent.
        [Fact]
        public void ReadOnlyPagesShowThePrinterValues()
        {
            // RL4 is given as the model so that the smart battery page exists.
            using (var w = new MainWindow(model: "RL4"))
            {
                w.Query();
                TreeNode root = w.Form.treeViewBRIBERIO.Nodes[0];
                // Selecting the root shows the printer information page, which is held in the root
                // node's m_PrinterStaticUserControl.
                w.Form.treeViewBRIBERIO.SelectedNode = root;
                Assert.Contains("SN0000123", Column(Get<BRIBERIO_DataGridViewUserControl>(root, "m_PrinterStaticUserControl").dataGridView, "Information-Column"));
                // Send is off while a read-only page is selected, and again after the battery page
                // is chosen.
                Assert.False(w.Field<Button>("btnSend").Enabled);
                var battery = Page<BRIBERIO_DataGridViewUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_SMART_BATTERY_NAME, "m_PrinterStaticUserControl");
                Assert.Contains("'BAT0001'", Column(battery.dataGridView, "Information-Column"));
                Assert.False(w.Field<Button>("btnSend").Enabled);
            }
        }

        [Fact]
        public void MemoryModulesPageShowsModulesAndFiles()
        {
            using (var w = new MainWindow())
            {
                StoreFont(w);
                w.Query();
                var page = Page<BRIBERIO_MemoryModulesUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_MEMORY_NAME, "m_MemoryModulesUserControl");
                // The printer lists three modules, in this order.
                Assert.Equal(new object[] { "D", "G", "Y" }, Column(page.MemoryModuleDataGridView, "Module-Column"));
                // Only the font put in by StoreFont is listed as a file.
                Assert.Equal(new object[] { "50TINY" }, Column(page.FileListDataGridView, "Filename-Column"));
            }
        }

        // Help > About shows the product name and version of the program's assembly.
        [Fact]
        public void AboutBoxShowsTheProductNameAndVersion()
        {
            using (var w = new MainWindow())
            {
                var about = Modal<BRIBERIOAboutBoxForm>(() => w.Click("aboutBoxToolStripMenuItem_Click"));
                Assembly program = typeof(BRIBERIO).Assembly;
                // The expected text comes from the program's own assembly attributes, so a new
                // version number needs no change here. A missing attribute makes this throw
                // NullReferenceException.
                Assert.Equal(program.GetCustomAttribute<AssemblyProductAttribute>().Product, Get<Label>(about, "ProductNameLabel").Text);
                Assert.Equal("Version " + program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion,
                             Get<Label>(about, "VersionLabel").Text);
            }
        }

        [Fact]
        public void ExportDplObjectWritesDataTxt()
        {
            using (var w = new MainWindow())
            {
                w.Query();
                w.Click("exportDPLObjectToolStripMenuItem_Click");
                // The export writes data.txt into the AppConfigs folder that MainWindow empties
                // for each window.
                string[] lines = File.ReadAllLines(Path.Combine(MainWindow.ConfigFolder, "data.txt"));
                Assert.Contains(lines, l => l.StartsWith("Media Label | "));
                string[] wifi = lines.Where(l => l.StartsWith("WIFI | ")).ToArray();
                Assert.NotEmpty(wifi);
                // Distinct keeps the first of each line in order, so equality means no WIFI line
                // is repeated.
                Assert.Equal(wifi.Distinct(), wifi);
            }
        }

        // No USB printer here; the message box says so and the program goes on.
        [Fact]
        public void UsbTestingWithoutAUsbPrinterReportsIt()
        {
            using (var w = new MainWindow())
            {
                // The message box is matched by type name alone, since its type is not named in
                // this code.
                var box = Modal<Form>(() => w.Click("uSBTestingToolStripMenuItem_Click"), match: f => f.GetType().Name == "MessageBoxForm");
                Assert.NotEqual("", Get<string>(box, "msgbox_text"));
            }
        }

        // Two label files, printed twice in shuffled order; then Enter HexDump Mode, answered Yes.
        [Fact]
        public void PrinterDemoPrintsTheChosenFilesRepeatedly()
        {
            File.WriteAllText(Path.Combine(dir, "a.dpl"), "\x02L\rD11\r1911000001000100A\rE\r", Latin1);
            File.WriteAllText(Path.Combine(dir, "b.dpl"), "\x02L\rD11\r1911000001000100B\rE\r", Latin1);
            using (var w = new MainWindow())
            {
                w.Click("printerDemoToolStripMenuItem_Click");
                // The menu handler returns with exactly one demo form open, so Single finds it;
                // using disposes it at the end.
                using (var demo = Application.OpenForms.OfType<BRIBERIO_PrinterDemoForm>().Single())
                {
                    var options = Get<BRIBERIO_PrinterDemoUserControl>(demo, "BRIBERIOPrinterDemoUserControl");
                    Call(options, "ShowFolder", dir, new System.Collections.Generic.List<string> { "a.dpl", "b.dpl" });
                    Get<CheckBox>(options, "RepeatPrintingCheckBox").Checked = true;
                    // Two files printed twice each give the LABELS 4 checked below.
                    Get<NumericUpDown>(options, "RepeatCountNumericUpDown").Value = 2;
                    Get<CheckBox>(options, "ShufflePrintingCheckBox").Checked = true;
                    demo.PrintButton_Click(null, EventArgs.Empty);
                    Wait(demo, "PrinterDemoBackgroundWorker");
                    // This timer answers Yes to the message box that Enter HexDump Mode raises.
                    using (var yes = new Timer { Interval = 100 })
                    {
                        yes.Tick += (s, e) => Application.OpenForms.OfType<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
                        yes.Start();
                        Click(demo, "EnterHexDumpModeButton_Click");
                    }
                }
                string status = Ask(w, "\u0001a");
                Assert.Contains("LABELS 4\r\n", status);
                Assert.Contains("HEX DUMP Y\r\n", status);
            }
        }

        // Font dialog: a file that is not there is refused with the form's message and adds no row.
        [Fact]
        public void FontDialogRefusesAMissingFile()
        {
            using (var w = new MainWindow())
            {
                var page = Page<BRIBERIOFontImageUserControl>(w, BRIBERIO.BRIBERIO_TREEVIEW_FONTS_NAME);
                // box is set inside the dialog's act and read after the outer Modal returns.
                Form box = null;
                var dialog = Modal<BRIBERIO_SelectFontFileForm>(() => Click(page, "AddButton_Click"), dlg =>
                {
                    Get<TextBox>(dlg, "FontFileNameTB").Text = Path.Combine(dir, "none.ttf");
                    Get<TextBox>(dlg, "FontIDTB").Text = "50";
                    Get<TextBox>(dlg, "FontNameOnPrinterTB").Text = "NONE";
                    // The inner Modal runs its own timer, since the outer one stopped before act.
                    // Here the handler gets the real Add button as sender.
                    box = Modal<Form>(() => Call(dlg, "AddButton_Click", Get<Button>(dlg, "AddButton"), EventArgs.Empty), match: f => f.GetType().Name == "MessageBoxForm");
                    // Done closes the dialog from inside act; the outer Modal then calls Close on
                    // it again.
                    Get<Button>(dlg, "DoneButton").PerformClick();
                });
                dialog.Dispose();
                // The text must equal the resource string, so the wording lives in the program's
                // resources alone.
                Assert.Equal(BRIBERIO.GetTextFromResource("BRIBERIO_INVALID_INPUT_DATA_ON_FORM"), Get<string>(box, "msgbox_text"));
                Assert.Equal(0, page.NewFileDataGridView.Rows.Count);
            }
        }

        // Printer demo: a chosen file removed before printing is reported, the other one still prints.
        [Fact]
        public void PrinterDemoGoesOnPastAMissingFile()
        {
            File.WriteAllText(Path.Combine(dir, "a.dpl"), "\x02L\rD11\r1911000001000100A\rE\r", Latin1);
            // The empty file exists only so ShowFolder lists it; it is deleted before printing
            // starts.
            File.WriteAllText(Path.Combine(dir, "gone.dpl"), "", Latin1);
            using (var w = new MainWindow())
            {
                w.Click("printerDemoToolStripMenuItem_Click");
                using (var demo = Application.OpenForms.OfType<BRIBERIO_PrinterDemoForm>().Single())
                {
                    var options = Get<BRIBERIO_PrinterDemoUserControl>(demo, "BRIBERIOPrinterDemoUserControl");
                    Call(options, "ShowFolder", dir, new System.Collections.Generic.List<string> { "a.dpl", "gone.dpl" });
                    File.Delete(Path.Combine(dir, "gone.dpl"));
                    demo.PrintButton_Click(null, EventArgs.Empty);
                    Wait(demo, "PrinterDemoBackgroundWorker");
                }
                // The missing file is named in the progress form's status text.
                Assert.Contains("gone.dpl", Get<TextBox>(w.Form.g_BRIBERIOProgressForm, "StatusMessageTextBox").Text);
                // Only a.dpl prints, so the label count is 1.
                Assert.Contains("LABELS 1\r\n", Ask(w, "\u0001a"));
            }
        }
    }
}
