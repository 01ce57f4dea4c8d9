/*
 * Drives a real MainForm through its message loop to test its buttons, file round trip, tray icon
 * and option boxes. Run lets a timer do one step on the UI thread once the form runs, then closes
 * it and rethrows any error. File dialogs are answered by AnswerFileDialog's own polling timer,
 * and private state is read back through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MainFormTests
{
    /// <summary>
    /// Index n-1 holds the field that box "Option n" must set, in the same order as the designer's
    /// handler array.
    /// </summary>
    private static readonly string[] FlagNames =
    {
        "optionOne", "optionTwo", "optionThree", "optionFour", "optionFive", "optionSix",
        "optionSeven", "optionEight", "optionNine", "optionTen", "optionEleven",
        "optionTwelve", "optionThirteen", "optionFourteen",
    };

    [Fact]
    public void ExitButtonClosesTheMainWindow()
    {
        var form = new MainForm();
        bool closed = false;
        Run(form, () =>
        {
            ButtonNamed(form, "Exit").PerformClick();
            closed = form.IsDisposed || !form.Visible;
        });
        Assert.True(closed);
    }

    [Fact]
    public void OpenThenSaveWritesTheSameBytes()
    {
        string source = TempPath(), target = TempPath();
        // 116 floats of i + 0.25 make 464 bytes; the later check expects glyphSetTwo.BaseSpeed to
        // equal floats[2], which is 2.25.
        var floats = Enumerable.Range(0, 116).Select(i => i + 0.25f).ToArray();
        File.WriteAllBytes(source, floats.SelectMany(BitConverter.GetBytes).ToArray());
        var form = new MainForm();
        Run(form, () =>
        {
            // Armed before the click, because the dialog's modal loop keeps PerformClick from
            // returning until the timer answers it.
            AnswerFileDialog(source);
            ButtonNamed(form, "Open").PerformClick();
            AnswerFileDialog(target);
            ButtonNamed(form, "Save").PerformClick();
        });
        Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(target));
        var setTwo = Field(form, "glyphSetTwo");
        Assert.Equal(floats[2], Field(setTwo, "BaseSpeed"));
    }

    [Fact]
    public void OpeningAShortFileLeavesTheWindowUsable()
    {
        string source = TempPath();
        // Ten floats, 40 bytes; the test expects glyphSetOne.BaseSpeed to stay 0 and the window to
        // stay visible and enabled.
        File.WriteAllBytes(source, Enumerable.Range(1, 10).SelectMany(i => BitConverter.GetBytes((float)i)).ToArray());
        var form = new MainForm();
        bool usable = false;
        Run(form, () =>
        {
            AnswerFileDialog(source);
            ButtonNamed(form, "Open").PerformClick();
            usable = form.Visible && form.Enabled;
        });
        Assert.True(usable);
        Assert.Equal(0f, Field(Field(form, "glyphSetOne"), "BaseSpeed"));
    }

    [Fact]
    public void AboutOpensAnAboutBoxThatOkCloses()
    {
        var form = new MainForm();
        Form about = null;
        Run(form, () =>
        {
            ButtonNamed(form, "About").PerformClick();
            // WaitFor sleeps on this thread, so the about box can only be found if another thread
            // shows it; Invoke then runs the OK click on the thread that owns its handle.
            about = WaitFor(() => Application.OpenForms.OfType<AboutBox>().FirstOrDefault(f => f.Visible));
            about.Invoke((Action)(() => ButtonNamed(about, "OK").PerformClick()));
            WaitFor(() => about.IsDisposed || !about.Visible ? about : null);
        });
        Assert.NotNull(about);
    }

    [Fact]
    public void TrayIconClickBringsTheWindowBack()
    {
        var form = new MainForm();
        bool restored = false;
        Run(form, () =>
        {
            form.WindowState = FormWindowState.Minimized;
            form.ShowInTaskbar = false;
            form.Hide();
            var trayIcon = (NotifyIcon)Field(form, "trayIcon");
            // NotifyIcon has no public way to raise MouseClick, so the non-public OnMouseClick is
            // invoked with one left click.
            typeof(NotifyIcon).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(trayIcon, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
            restored = form.Visible && form.WindowState == FormWindowState.Normal && form.ShowInTaskbar;
        });
        Assert.True(restored);
    }

    [Fact]
    public void EachOptionBoxSetsItsOwnFlagOnly()
    {
        for (int n = 1; n <= FlagNames.Length; n++)
        {
            // A fresh form for each box keeps flags set by earlier boxes out of the check.
            using (var form = new MainForm())
            {
                All(form).OfType<CheckBox>().Single(b => b.Text == "Option " + n).Checked = true;
                var set = FlagNames.Where(name => (bool)Field(form, name)).ToArray();
                Assert.Equal(new[] { FlagNames[n - 1] }, set);
            }
        }
    }

    /// <summary>
    /// Runs the form's message loop, does the step once the form is shown, then closes the form.
    /// </summary>
    private static void Run(Form form, Action step)
    {
        Exception error = null;
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            // Stopped first so the tick runs only once, even if the step pumps messages as a modal
            // dialog does.
            timer.Stop();
            // The error is kept and rethrown after Application.Run returns, where the test sees
            // it.
            try { step(); }
            catch (Exception ex) { error = ex; }
            // Closing the main form ends Application.Run.
            if (!form.IsDisposed) form.Close();
        };
        timer.Start();
        Application.Run(form);
        timer.Dispose();
        // Capture keeps the step's original stack trace.
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    /// <summary>
    /// Types a path into the next file dialog that opens and presses its Open or Save button.
    /// </summary>
    private static void AnswerFileDialog(string path)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 100 };
        timer.Tick += (sender, e) =>
        {
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is MainForm) && f.Visible);
            // Nothing visible yet, so wait for the next tick 100 ms later.
            if (dialog == null) return;
            // Disposing stops the timer, so each call answers a single dialog.
            timer.Dispose();
            // The topmost plain ComboBox is taken as the file-name box.
            All(dialog).Where(c => c.GetType() == typeof(ComboBox)).OrderBy(c => c.Top).First().Text = path;
            ((Button)dialog.AcceptButton).PerformClick();
        };
        timer.Start();
    }

    private static T WaitFor<T>(Func<T> find) where T : class
    {
        // Up to 100 tries 100 ms apart, about ten seconds, before giving up.
        for (int i = 0; i < 100; i++)
        {
            var found = find();
            if (found != null) return found;
            Thread.Sleep(100);
        }
        throw new TimeoutException();
    }

    private static IEnumerable<Control> All(Control parent)
    {
        return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    private static Button ButtonNamed(Form form, string text)
    {
        // Single throws if no button, or more than one, has this text.
        return All(form).OfType<Button>().Single(b => b.Text == text);
    }

    private static object Field(object owner, string name)
    {
        return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .GetValue(owner);
    }

    private static string TempPath()
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".dat");
    }
}
