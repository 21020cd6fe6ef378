/*
 * Runs a borderless, screen-centred 1024x768 window with a Start button that kicks off a timed
 * sequence. Clicking the button shows a modal message box, then starts three timers together once
 * it is dismissed. At 3 seconds the form and label turn black, at 9 seconds a second message box
 * appears, and at 11 seconds the form closes, which ends Application.Run in Main. Each timer is
 * reached through a property whose setter wires its Elapsed handler. Every timer has a
 * SynchronizingObject, so the handlers run on the UI thread and can touch controls directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Timers;
using Microsoft.VisualBasic;

namespace WindowsApplication1
{
    public class Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _Button1;
        private System.Timers.Timer _Timer1;
        private System.Windows.Forms.Splitter _Splitter1;
        private System.Timers.Timer _Timer2;
        private System.Timers.Timer _Timer3;
        private System.Windows.Forms.Label _Label1;
        internal virtual Label Label1
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Label1 != null)
                {
                }
                _Label1 = value;
                if (_Label1 != null)
                {
                }
            }
            get
            {
                return _Label1;
            }
        }

        public static void Main()
        {
            Application.Run(new Form1());
        }
        /// <summary>
        /// Assigning any timer or the button through these properties first unhooks the handler
        /// from the old instance and then hooks it to the new one, so a replaced control never
        /// keeps firing into this form. The Synchronized attribute locks on the form instance for
        /// the whole swap.
        /// </summary>
        internal virtual System.Timers.Timer Timer3
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Timer3 != null)
                {
                    _Timer3.Elapsed -= new ElapsedEventHandler(Timer3_Elapsed);
                }

                _Timer3 = value;
                if (_Timer3 != null)
                {
                    _Timer3.Elapsed += new ElapsedEventHandler(Timer3_Elapsed);
                }
            }
            get
            {
                return _Timer3;
            }
        }

        internal virtual Button Button1
        {
            get
            {
                return _Button1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Button1 != null)
                {
                    _Button1.Click -= new EventHandler(Button1_Click);
                }

                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += new EventHandler(Button1_Click);
                }
            }
        }

        internal virtual System.Timers.Timer Timer2
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Timer2 != null)
                {
                    _Timer2.Elapsed -= new ElapsedEventHandler(Timer2_Elapsed);
                }

                _Timer2 = value;
                if (_Timer2 != null)
                {
                    _Timer2.Elapsed += new ElapsedEventHandler(Timer2_Elapsed);
                }
            }
            get
            {
                return _Timer2;
            }
        }

        internal virtual System.Timers.Timer Timer1
        {
            get
            {
                return _Timer1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Timer1 != null)
                {
                    _Timer1.Elapsed -= new ElapsedEventHandler(Timer1_Elapsed);
                }

                _Timer1 = value;
                if (_Timer1 != null)
                {
                    _Timer1.Elapsed += new ElapsedEventHandler(Timer1_Elapsed);
                }
            }
        }

        internal virtual Splitter Splitter1
        {
            get
            {
                return _Splitter1;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_Splitter1 != null)
                {
                }

                _Splitter1 = value;
                if (_Splitter1 != null)
                {
                }
            }
        }

        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// components is never assigned in this class, so the container branch is skipped and only
        /// base.Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// The BeginInit/EndInit and SuspendLayout/ResumeLayout pairs bracket every property
        /// assignment, so timer and layout settings apply only once all of them are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.Button1 = new Button();
            this.Timer1 = new System.Timers.Timer();
            this.Splitter1 = new Splitter();
            this.Timer2 = new System.Timers.Timer();
            this.Timer3 = new System.Timers.Timer();
            this.Label1 = new Label();
            this.Timer1.BeginInit();
            this.Timer2.BeginInit();
            this.Timer3.BeginInit();
            this.SuspendLayout();
            this.Button1.FlatStyle = FlatStyle.Flat;
            this.Button1.Font = new Font("Microsoft Sans Serif", 72f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Button1.ForeColor = Color.Black;
            this.Button1.Location = new Point(352, 240);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(300, 230);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "Start";
            this.Timer1.AutoReset = false;
            this.Timer1.Interval = 3000.0;
            this.Timer1.SynchronizingObject = this.Button1;
            this.Splitter1.Name = "Splitter1";
            this.Splitter1.Size = new Size(3, 768);
            this.Splitter1.TabIndex = 3;
            this.Splitter1.TabStop = false;
            this.Timer2.AutoReset = false;
            this.Timer2.Interval = 9000.0;
            this.Timer2.SynchronizingObject = this;
            this.Timer3.Interval = 11000.0;
            this.Timer3.SynchronizingObject = this;
            this.Label1.AutoSize = true;
            this.Label1.BackColor = SystemColors.Control;
            this.Label1.FlatStyle = FlatStyle.Flat;
            this.Label1.Font = new Font("Miriam Fixed", 36f, FontStyle.Regular, GraphicsUnit.Point, 177);
            this.Label1.Location = new Point(64, 80);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(877, 49);
            this.Label1.TabIndex = 4;
            this.Label1.Text = "Clicca su Start per iniziare ";
            this.Label1.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(1024, 768);
            this.Controls.AddRange(new Control[] {
                        this.Label1,
                        this.Splitter1,
                        this.Button1});
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.Timer1.EndInit();
            this.Timer2.EndInit();
            this.Timer3.EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Interaction.MsgBox is modal, so all three timers start only after the user presses OK.
        /// Their intervals count from that same moment.
        /// </summary>
        private void Button1_Click(object sender, System.EventArgs e)
        {
            Interaction.MsgBox("Tra 3 secondi il tuo monitor si spegnerà per sempre", MsgBoxStyle.OkOnly, null);
            Timer1.Start();
            Timer2.Start();
            Timer3.Start();
            Button1.Invalidate();
        }

        /// <summary>
        /// This is a one-shot handler, because AutoReset is false. Its SynchronizingObject is the
        /// button, which still marshals the call to the form's UI thread.
        /// </summary>
        private void Timer1_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            BackColor = Color.Black;
            Label1.BackColor = Color.Black;
        }

        /// <summary>
        /// This is a one-shot handler that runs 9000 ms after the start, 6 seconds after the screen
        /// goes black.
        /// </summary>
        private void Timer2_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            Interaction.MsgBox("Ah! Ah! Ah! Scherzetto!", MsgBoxStyle.OkOnly, null);
        }

        /// <summary>
        /// Timer3 keeps the default AutoReset of true, but its first tick at 11000 ms closes the
        /// main form. That close ends Application.Run and so ends the program.
        /// </summary>
        private void Timer3_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            Close();
        }
    }
}
