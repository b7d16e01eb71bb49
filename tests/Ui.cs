using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's windows as a user would. Run starts a window as the program's main
/// window on its own UI thread; each step waits until an open window matches it, then acts on
/// that window on the window's own thread. Message boxes are read and closed by steps too.
/// </summary>
static class Ui
{
    private const BindingFlags Fields = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    /// <summary>
    /// Every run uses this one UI thread, as the program does. Mono's
    /// WindowsFormsSynchronizationContext posts through one control made on the first UI thread,
    /// so with a thread per run a BackgroundWorker's completion would go to a thread that has ended.
    /// </summary>
    private static readonly BlockingCollection<Action> Runs = new BlockingCollection<Action>();

    static Ui()
    {
        Thread thread = new Thread(() =>
        {
            foreach (Action run in Runs.GetConsumingEnumerable())
            {
                run();
            }
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    public class Step
    {
        public Func<Form, bool> Match;
        public Action<Form> Act;
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, Fields).GetValue(target);
    }

    public static void Click(object form, string button)
    {
        Get<Button>(form, button).PerformClick();
    }

    /// <summary>
    /// The text of a message box (Mono's MessageBox form keeps it in msgbox_text), else null.
    /// </summary>
    public static string MessageText(Form form)
    {
        FieldInfo text = form.GetType().GetField("msgbox_text", Fields);
        return text == null ? null : (string)text.GetValue(form) ?? "";
    }

    public static Step On<T>(Action<T> act, Func<T, bool> when = null) where T : Form
    {
        return new Step { Match = f => f is T && (when == null || when((T)f)), Act = f => act((T)f) };
    }

    /// <summary>
    /// Waits for a message box of the UI thread whose text holds text, adds its text to seen and
    /// closes it. Under Mono a box shown from another thread paints beside the UI thread, which
    /// corrupts libgdiplus.
    /// </summary>
    public static Step Message(string text, List<string> seen = null)
    {
        return new Step
        {
            Match = f => !f.InvokeRequired && MessageText(f) != null && MessageText(f).Contains(text),
            Act = f => { seen?.Add(MessageText(f)); f.Close(); }
        };
    }

    /// <summary>
    /// Picks path in the common dialog (open file or browse for folder) that is open and
    /// presses its OK button.
    /// </summary>
    public static Step Choose(string path)
    {
        return new Step
        {
            Match = f => f.GetType().Name == "DialogForm",
            Act = f =>
            {
                object dialog = f.GetType().GetField("owner", Fields).GetValue(f);
                if (dialog is FolderBrowserDialog folder)
                {
                    folder.SelectedPath = path;
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                    return;
                }
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Fields).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Fields).GetValue(dialog)).PerformClick();
            }
        };
    }

    /// <summary>
    /// Runs start() as the main window on the UI thread until it closes, acting out the steps in
    /// order. Throws what a step or the run threw, or when a step is still waiting at the end or
    /// after timeout seconds.
    /// </summary>
    public static void Run(Func<Form> start, int timeout, params Step[] steps)
    {
        Exception failure = null;
        Queue<Step> queue = new Queue<Step>(steps);
        ManualResetEvent done = new ManualResetEvent(false);
        Runs.Add(() =>
        {
            DateTime deadline = DateTime.Now.AddSeconds(timeout);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                List<Form> open;
                try
                {
                    open = Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.IsDisposed).ToList();
                }
                catch (InvalidOperationException)
                {
                    return;
                }
                if (DateTime.Now > deadline)
                {
                    failure = failure ?? new TimeoutException("step " + (steps.Length - queue.Count + 1) + " found no window; open: "
                        + string.Join(", ", open.Select(f => f.GetType().Name + " '" + (MessageText(f) ?? f.Text) + "'")));
                    open.ForEach(f => f.BeginInvoke((Action)f.Close));
                    return;
                }
                Form form = queue.Count == 0 ? null : open.FirstOrDefault(queue.Peek().Match);
                if (form != null)
                {
                    Step step = queue.Dequeue();
                    form.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            step.Act(form);
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            deadline = DateTime.MinValue;
                        }
                    }));
                }
            };
            timer.Start();
            try
            {
                Application.Run(start());
            }
            catch (Exception ex)
            {
                failure = failure ?? ex;
            }
            timer.Dispose();
            done.Set();
        });
        done.WaitOne();
        if (failure != null)
        {
            throw new Exception("UI script failed", failure);
        }
        if (queue.Count > 0)
        {
            throw new Exception("the main window closed with " + queue.Count + " steps left");
        }
    }
}
