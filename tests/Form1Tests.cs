using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

public class Form1Tests
{
    // Runs Form1.Main on a UI thread; a timer in that thread logs each message box (closing it at once,
    // or after boxOverBlackSeconds once the form is black), the form and label turning black, and the end
    // of Main, and calls poll with the seconds since launch.
    static List<string> RunMain(Action<Form1, double, List<string>> poll, double boxOverBlackSeconds = 0)
    {
        var log = new List<string>();
        var thread = new Thread(() =>
        {
            var started = DateTime.Now;
            var boxes = new Dictionary<Form, double>();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var form = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                if (form == null) return;
                var seconds = (DateTime.Now - started).TotalSeconds;
                var black = form.BackColor == Color.Black && form.Controls["Label1"].BackColor == Color.Black;
                if (black && !log.Contains("black")) log.Add("black");
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    if (!boxes.ContainsKey(box))
                    {
                        boxes[box] = seconds;
                        log.Add(black ? "box over black" : "box");
                    }
                    if (!black || seconds - boxes[box] >= boxOverBlackSeconds) box.Close();
                }
                poll(form, seconds, log);
            };
            timer.Start();
            Form1.Main();
            timer.Dispose();
            log.Add("closed");
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        Assert.True(thread.Join(TimeSpan.FromSeconds(40)), "Form1 still open after 40 s");
        return log;
    }

    [Fact]
    public void StartScreenWaitsForStart()
    {
        var log = RunMain((form, seconds, events) =>
        {
            if (seconds < 12 || form.IsDisposed) return;
            events.Add("open after 12 s");
            form.Close();
        });
        Assert.Equal(new[] { "open after 12 s", "closed" }, log);
    }

    // The joke box is closed at once, or left open past the next tick of Timer2 (9 s).
    [Theory]
    [InlineData(0)]
    [InlineData(10)]
    public void StartRunsThePrankThenCloses(double boxOverBlackSeconds)
    {
        var clicked = false;
        var log = RunMain((form, seconds, events) =>
        {
            if (clicked) return;
            clicked = true;
            form.BeginInvoke((Action)((Button)form.Controls["Button1"]).PerformClick);
        }, boxOverBlackSeconds);
        Assert.Equal(new[] { "box", "black", "box over black", "closed" }, log);
    }
}
