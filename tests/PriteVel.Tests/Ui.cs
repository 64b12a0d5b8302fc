using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using PriteVel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs test code on one UI thread with a message loop, as the program runs it.</summary>
internal static class Ui
{
	/// <summary>
	/// The one hidden form that owns the UI thread. Run invokes through it, and cleanup never
	/// closes it.
	/// </summary>
	private static readonly Form Pump;

	static Ui()
	{
		// Relative paths in the program under test resolve against the test output folder,
		// whatever folder the runner started in.
		Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
		ManualResetEvent ready = new ManualResetEvent(false);
		Form pump = null;
		Thread thread = new Thread(() =>
		{
			pump = new Form();
			// Reading Handle creates the window on this thread, so Invoke has a target before the
			// waiting thread goes on.
			IntPtr handle = pump.Handle;
			ready.Set();
			// Runs the message loop with no main form, so closing other forms never ends it. The
			// background flag lets the process exit anyway.
			Application.Run();
		});
		thread.IsBackground = true;
		// WinForms modal and common dialogs need a single-threaded apartment.
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
		// Pump is assigned only after the handle exists.
		ready.WaitOne();
		Pump = pump;
	}

	/// <summary>Runs the action on the UI thread; a modal dialog nobody answers within five seconds is closed and fails the test.</summary>
	public static void Run(Action action)
	{
		Exception error = null;
		// Invoke blocks until the action and cleanup finish. The exception is captured inside and
		// rethrown below with its original stack trace.
		Pump.Invoke((MethodInvoker)delegate
		{
			Dictionary<Form, DateTime> shown = new Dictionary<Form, DateTime>();
			List<string> unanswered = new List<string>();
			System.Windows.Forms.Timer watchdog = new System.Windows.Forms.Timer { Interval = 500 };
			watchdog.Tick += (sender, e) =>
			{
				// The timer ticks inside the nested loops of ShowDialog and DoEvents. ToArray
				// snapshots the list because Close changes OpenForms.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray())
				{
					if (!shown.ContainsKey(form))
					{
						// A hidden dialog is forgotten, so one shown again gets a fresh five
						// seconds. With 500 ms ticks, a dialog is closed 5 to 5.5 s after it was
						// first seen.
						shown[form] = DateTime.Now;
						form.VisibleChanged += delegate { shown.Remove(form); };
					}
					else if (DateTime.Now - shown[form] > TimeSpan.FromSeconds(5))
					{
						unanswered.Add(form.Text);
						form.Close();
					}
				}
			};
			watchdog.Start();
			try
			{
				action();
				// Checked after the action, because a closed dialog hands control back and the
				// action may still finish.
				if (unanswered.Count > 0)
				{
					throw new InvalidOperationException("Unanswered dialogs: " + string.Join(", ", unanswered));
				}
			}
			catch (Exception e)
			{
				error = e;
			}
			finally
			{
				watchdog.Dispose();
				// Leaves no window from this test open for the next one.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != Pump).ToArray())
				{
					form.Close();
					form.Dispose();
				}
			}
		});
		if (error != null)
		{
			ExceptionDispatchInfo.Capture(error).Throw();
		}
	}

	public static string TempFolder()
	{
		// A new GUID per call, so folders never collide; they are not deleted.
		string folder = Path.Combine(Path.GetTempPath(), "PriteVelTests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		return folder;
	}

	/// <summary>A fresh configuration that saves into a new temp folder.</summary>
	public static Config NewConfig()
	{
		// Config.FileName is static, so each call points later saves at a new empty folder.
		Config.FileName = Path.Combine(TempFolder(), "Config.xml");
		return Startup.ViewerConfig = new Config();
	}

	/// <summary>A fresh configuration, and a main window with the PDF opened through its Open button.</summary>
	public static MainForm OpenMain(string pdf, string password = null)
	{
		NewConfig().LastSaveFolder = Path.GetDirectoryName(pdf);
		MainForm main = new MainForm();
		main.Show();
		// The first answer types the path into the open dialog. The second answers a password
		// prompt only if one opens; with a null password it just accepts.
		using (new Dialogs(Dialogs.Type(pdf), Dialogs.Type(password)))
		{
			main.tsbOpen_Click(main, EventArgs.Empty);
		}
		// Lets messages posted while opening be handled before callers read state.
		Application.DoEvents();
		return main;
	}

	public static T Field<T>(object owner, string name)
	{
		// Throws NullReferenceException when the type has no field of that name. Non-public
		// designer fields are found too.
		return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
	}

	/// <summary>Clicks the button or radio button a field of the panel holds.</summary>
	public static void Click(object owner, string name)
	{
		Control button = Field<Control>(owner, name);
		// Button and RadioButton each declare their own PerformClick with no shared base method,
		// so it is called by name.
		button.GetType().GetMethod("PerformClick").Invoke(button, null);
		Application.DoEvents();
	}

	/// <summary>Runs the action with the key (ShiftKey, ControlKey) held, as Control.ModifierKeys reads it from Mono's X11 keyboard.</summary>
	public static void Holding(Keys key, Action action)
	{
		object keyboard = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		byte[] state = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
		// 0x80 marks the key as down. The finally clears it even if the action throws, so later
		// tests never run with it held.
		state[(int)key] = 0x80;
		try
		{
			action();
		}
		finally
		{
			state[(int)key] = 0;
		}
	}

	/// <summary>The panel the main window shows for a tree node, created as a click on the node creates it.</summary>
	public static T Panel<T>(MainForm main, string node) where T : UserControl
	{
		// Throws when no node has that key. Selecting the node creates the panel, as a click
		// would.
		main.treeMenu.SelectedNode = main.treeMenu.Nodes.Find(node, true)[0];
		Application.DoEvents();
		// Single throws if more than one floating container or matching panel is open.
		return Application.OpenForms.OfType<FloatingContainer>().Single().Controls.OfType<T>().Single();
	}

}

/// <summary>Answers the modal dialogs that open while it lives, in turn, from a WinForms timer; records their texts.</summary>
internal sealed class Dialogs : IDisposable
{
	/// <summary>
	/// A WinForms timer ticks on the thread that created it, so Dialogs must be created on the UI
	/// thread.
	/// </summary>
	private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
	private readonly Queue<Action<Form>> answers;
	private readonly HashSet<Form> seen = new HashSet<Form>();

	public readonly List<string> Shown = new List<string>();

	public Dialogs(params Action<Form>[] answers)
	{
		this.answers = new Queue<Action<Form>>(answers);
		this.timer.Tick += (sender, e) =>
		{
			// seen.Add is false for a dialog already answered, so each showing is answered once.
			foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && this.seen.Add(f)).ToArray())
			{
				form.VisibleChanged += this.Hidden; // a dialog shown again is answered again
				FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
				this.Shown.Add(form.Text + ": " + (message != null ? message.GetValue(form) : string.Join(" ", Controls(form).OfType<Label>().Select(l => l.Text))));
				(this.answers.Count > 0 ? this.answers.Dequeue() : Accept)(form);
			}
		};
		this.timer.Start();
	}

	private void Hidden(object sender, EventArgs e)
	{
		this.seen.Remove((Form)sender);
		((Form)sender).VisibleChanged -= this.Hidden;
	}

	public static void Accept(Form form)
	{
		// The dialog must have an AcceptButton, or this throws.
		form.AcceptButton.PerformClick();
	}

	public static void Cancel(Form form)
	{
		form.CancelButton.PerformClick();
	}

	/// <summary>Types the text into the dialog's file name or text box, then accepts.</summary>
	public static Action<Form> Type(string text)
	{
		return form =>
		{
			// An editable combo box is preferred, then the first text box anywhere in the tree. A
			// null text leaves the box unchanged.
			Control box = (Control)Controls(form).OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown) ?? Controls(form).OfType<TextBox>().FirstOrDefault();
			if (box != null && text != null)
			{
				box.Text = text;
			}
			Accept(form);
		};
	}

	/// <summary>
	/// Depth-first, each parent before its children.
	/// </summary>
	public static IEnumerable<Control> Controls(Control parent)
	{
		foreach (Control child in parent.Controls)
		{
			yield return child;
			foreach (Control grandChild in Controls(child))
			{
				yield return grandChild;
			}
		}
	}

	public void Dispose()
	{
		this.timer.Dispose();
	}
}
