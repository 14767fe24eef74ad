/*
 * Runs a borderless dialog that sets a temperature offset and a humidity offset on a USB HID
 * device through the shared Comm.usbHid connection. Every second a timer looks for the device and,
 * when it is present, asks it for its current offsets, which fill the two spin boxes. Pressing Set
 * starts a chain driven by the device's replies: the temperature packet, then the humidity packet,
 * then a clock update and a format command. The commandT field records which request was last
 * sent, so each incoming reply is read the right way. Closing the form reports the temperature
 * value through frmRegReturn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using RC.Properties;



namespace RC
{
	public class FrmRegulate : Form
	{
		/// <summary>
		/// Raised from FormClosed with regulateT.
		/// </summary>
		public event FrmRegulate.regulateReturn frmRegReturn;

		private report myReport;

		/// <summary>
		/// Holds the load value, the value read from the device, or the value confirmed after a
		/// successful Set; it is what frmRegReturn reports on close.
		/// </summary>
		private float regulateT;

		private float regulateH;

		/// <summary>
		/// Tag of the last command written. USB_DataReceived compares it by string equality to
		/// Language.LNG_ReadParameter and Language.LNG_SetParameter, and replies to any other tag
		/// are ignored.
		/// </summary>
		private string commandT;

		private decimal reMax;

		private decimal reMin;

		private decimal reInc;

		private decimal reValue;

		private string Unit;

		private int TZone;

		internal NumericUpDown Num_RegulateT;

		private Button btn_Set;

		internal Label lb_Resulate;

		private RichTextBox rtbNote;

		private PictureBox pic_Log2;

		private PictureBox pic_Close;

		private PictureBox pic_Log1;

		private System.Windows.Forms.Timer tim_Connect;

		internal Label lb_TemUnit;

		internal Label lb_HumUnit;

		internal NumericUpDown Num_RegulateH;

		public float RegulateH
		{
			get
			{
				return this.regulateH;
			}
			set
			{
				this.regulateH = value;
			}
		}

		private bool readParAgain = false;

		/// <summary>
		/// Shared 64-byte buffer for both Set packets; every write fills all 64 bytes again.
		/// </summary>
		private byte[] regulateCommand = new byte[64];

		/// <summary>
		/// Counts humidity packets sent in the current Set chain. A value of 0 means the next
		/// positive reply is for the temperature packet.
		/// </summary>
		private int packCount = 0;

		private IContainer components = null;

		public FrmRegulate(Communal.RegulatPar reg)
		{
			this.Unit = reg.Unit;
			this.reMax = reg.Max;
			this.reMin = reg.Min;
			this.reValue = reg.Value;
			this.reInc = reg.inc;
			this.TZone = reg.timeZone;
			this.InitializeComponent();
		}

		public FrmRegulate(Communal.RegulatPar reg, float hum)
		{
			this.Unit = reg.Unit;
			this.reMax = reg.Max;
			this.reMin = reg.Min;
			this.reValue = reg.Value;
			this.reInc = reg.inc;
			this.TZone = reg.timeZone;
			// Out-of-range humidity falls back to 0 because Num_RegulateH only accepts values from
			// -20 to 20; a larger value would make the Load handler fail.
			if (hum > 20.0 || hum < -20.0)
			{
				this.regulateH = 0f;
			}
			else
			{
				this.regulateH = hum;
			}
			this.InitializeComponent();
		}

		/// <summary>
		/// Sends the temperature packet and returns at once. The rest of the Set chain runs in
		/// USB_DataReceived as each reply arrives.
		/// </summary>
		private void btn_Set_Click(object sender, EventArgs e)
		{
			// Resets the chain so the first positive reply sends the humidity packet rather than
			// finishing.
			this.packCount = 0;
			try
			{
				short cs = 0;
				this.regulateCommand[0] = 51;
				this.regulateCommand[1] = 204;
				this.regulateCommand[2] = 0;
				this.regulateCommand[3] = 14;
				this.regulateCommand[4] = 4;
				this.regulateCommand[5] = 0;
				this.regulateCommand[6] = 0;
				this.regulateCommand[7] = 0;
				this.regulateCommand[8] = 78;
				this.regulateCommand[9] = 0;
				this.regulateCommand[10] = 2;
				// Bytes 11 and 12 hold the TemValue encoding, high byte first; for example 2.5
				// gives 25, so the bytes are 0 and 25.
				this.regulateCommand[11] = (byte)((short)this.TemValue(this.Num_RegulateT.Text) >> 8);
				this.regulateCommand[12] = (byte)((short)this.TemValue(this.Num_RegulateT.Text) & 255);
				cs = 0;
				int num = 0;
				// The checksum is the low byte of the sum of bytes 0 to 12. With a value of 2.5
				// the sum is 378, so byte 13 is 122.
				while (num <= 12)
				{
					cs += this.regulateCommand[num];
					num++;
				}
				this.regulateCommand[13] = (byte)cs;
				// Zero-pads the rest of the report so no bytes from an earlier packet remain in
				// the shared buffer.
				int num2 = 14;
				while (num2 <= 63)
				{
					this.regulateCommand[num2] = 0;
					num2++;
				}
				base.Cursor = Cursors.WaitCursor;
				if (Comm.usbHid.InsertedDevice())
				{
					this.myReport = new report(0, this.regulateCommand);
					// commandT must be set before Write so the reply is routed to the SetParameter
					// branch.
					this.commandT = Language.LNG_SetParameter;
					Comm.usbHid.Write(this.myReport, Language.LNG_SetParameter);
				}
				else
				{
					base.Cursor = Cursors.Default;
					MessageBox.Show(Language.LNG_CommunicationError);
				}
			}
			catch (Exception)
			{
				base.Cursor = Cursors.Default;
				MessageBox.Show(Language.LNG_Fail);
			}
		}

		/// <summary>
		/// Encodes a value as tenths in sign-magnitude form. A value of 0 or more becomes value ×
		/// 10, and a negative value becomes |value × 10| + 32768. byteToSingle reverses this
		/// encoding. Non-numeric text makes Convert.ToSingle throw, which the callers catch and
		/// report as a failure.
		/// </summary>
		private float TemValue(string inputValue)
		{
			float result = 0f;
			result = Convert.ToSingle(inputValue.Trim());
			float result2 = 0f;
			if (result >= 0.0)
			{
				result2 = result * 10f;
				return result2;
			}
			result2 = Math.Abs(result * 10f);
			result2 += 32768f;
			return result2;
		}

		private void FrmRegulate_Load(object sender, EventArgs e)
		{
			base.Icon = Resources.DataRecord;
			// Subscribes to device replies. FormClosed removes this handler again.
			Comm.usbHid.DataReceived += new EventHandler<report>(this.USB_DataReceived);
			this.lb_Resulate.Text = Language.LNG_Regulate;
			this.lb_Resulate.ForeColor = Color.FromArgb(255, 255, 89, 0);
			this.lb_TemUnit.ForeColor = Color.FromArgb(255, 255, 89, 0);
			this.Num_RegulateT.ForeColor = Color.FromArgb(255, 255, 89, 0);
			this.rtbNote.ForeColor = Color.FromArgb(255, 255, 89, 0);
			string str = Language.LNG_RegulateNote2.Replace("#", "°C");
			str = str.Replace("%", "°F");
			this.rtbNote.Text = Language.LNG_RegulateNote1 + "\n" + Environment.NewLine + str + "\n" + Environment.NewLine + Environment.NewLine + Language.LNG_RegulateNote3 + "\n" + Environment.NewLine + Language.LNG_RegulateNote4 + "\n" + Environment.NewLine;
			// Replaces the designer's ±5 temperature limits with the limits passed in. Minimum and
			// Maximum are set before Value so that the new Value fits.
			this.Num_RegulateT.Maximum = this.reMax;
			this.Num_RegulateT.Minimum = this.reMin;
			this.Num_RegulateT.Value = this.reValue;
			this.Num_RegulateT.Increment = this.reInc;
			this.Num_RegulateH.Value = (decimal)this.regulateH;
			this.lb_TemUnit.Text = this.Unit;
			this.regulateT = (float)this.reValue;
			this.btn_Set.Text = Language.LNG_Setting;
		}

		/// <summary>
		/// Dispatches each device reply by commandT. It also drives the Set chain: temperature
		/// acknowledged, then humidity sent, then humidity acknowledged, then the clock and format
		/// commands.
		/// </summary>
		private void USB_DataReceived(object sender, EventArgs e)
		{
			try
			{
				report report = (report)e;
				// Replies can arrive off the UI thread, so the handler re-runs itself through
				// Invoke before it touches any controls.
				if (this.InvokeRequired)
				{
					base.Invoke(new EventHandler(this.USB_DataReceived), sender, e);
				}
				else
				{
					if (this.commandT == Language.LNG_ReadParameter)
					{
						// Bytes 11–12 hold the temperature and bytes 27–28 the humidity,
						// big-endian and decoded by byteToSingle.
						this.regulateT = this.byteToSingle(report.reportBuff[11] * 256 + report.reportBuff[12]);
						this.regulateH = this.byteToSingle(report.reportBuff[27] * 256 + report.reportBuff[28]);
						this.Num_RegulateT.Value = (decimal)this.regulateT;
						this.Num_RegulateH.Value = (decimal)this.regulateH;
					}
					else if (this.commandT == Language.LNG_SetParameter)
					{
						// Byte 11 equal to 1 is treated as acceptance; any other value ends the
						// chain with a failure message.
						if (report.reportBuff[11] == 1)
						{
							if (this.packCount == 0)
							{
								try
								{
									short cs = 0;
									this.regulateCommand[0] = 51;
									this.regulateCommand[1] = 204;
									this.regulateCommand[2] = 0;
									this.regulateCommand[3] = 14;
									this.regulateCommand[4] = 4;
									this.regulateCommand[5] = 0;
									this.regulateCommand[6] = 0;
									this.regulateCommand[7] = 0;
									// Same layout and checksum as the temperature packet. Only
									// byte 8 differs, and the value comes from Num_RegulateH.
									this.regulateCommand[8] = 94;
									this.regulateCommand[9] = 0;
									this.regulateCommand[10] = 2;
									this.regulateCommand[11] = (byte)((short)this.TemValue(this.Num_RegulateH.Text) >> 8);
									this.regulateCommand[12] = (byte)((short)this.TemValue(this.Num_RegulateH.Text) & 255);
									cs = 0;
									int num = 0;
									while (num <= 12)
									{
										cs += this.regulateCommand[num];
										num++;
									}
									this.regulateCommand[13] = (byte)cs;
									int num2 = 14;
									while (num2 <= 63)
									{
										this.regulateCommand[num2] = 0;
										num2++;
									}
									base.Cursor = Cursors.WaitCursor;
									if (Comm.usbHid.InsertedDevice())
									{
										this.myReport = new report(0, this.regulateCommand);
										this.commandT = Language.LNG_SetParameter;
										// Incremented before Write, so the humidity reply takes
										// the finishing branch.
										this.packCount++;
										Comm.usbHid.Write(this.myReport, Language.LNG_SetParameter);
									}
									else
									{
										base.Cursor = Cursors.Default;
										MessageBox.Show(Language.LNG_CommunicationError);
									}
								}
								catch (Exception)
								{
									base.Cursor = Cursors.Default;
									MessageBox.Show(Language.LNG_Fail);
								}
							}
							else
							{
								// Runs on the UI thread, so the two-second sleeps freeze the form
								// while the clock and format commands are sent. Both calls change
								// commandT, so replies to them fall through every branch.
								this.readParAgain = true;
								this.setTime();
								Thread.Sleep(2000);
								this.formatCommand();
								Thread.Sleep(2000);
								base.Cursor = Cursors.Default;
								MessageBox.Show(Language.LNG_Success);
								// The spin-box values are taken as confirmed only after the second
								// acknowledgement.
								this.regulateT = (float)this.Num_RegulateT.Value;
								this.regulateH = (float)this.Num_RegulateH.Value;
							}
						}
						else
						{
							base.Cursor = Cursors.Default;
							this.readParAgain = false;
							MessageBox.Show(Language.LNG_Fail);
						}
					}
				}
			}
			catch (Exception)
			{
				base.Cursor = Cursors.Default;
			}
		}

		private void FrmRegulate_FormClosed(object sender, FormClosedEventArgs e)
		{
			Comm.usbHid.DataReceived -= new EventHandler<report>(this.USB_DataReceived);
			// Reports the last confirmed or read temperature, not necessarily what is shown in the
			// spin box.
			this.frmRegReturn(this.regulateT);
			base.DialogResult = DialogResult.OK;
		}

		private void pic_Close_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Builds a 13-byte command with a checksum over bytes 0 to 11 and writes it. Any exception
		/// is swallowed.
		/// </summary>
		private void formatCommand()
		{
			try
			{
				short cs = 0;
				byte[] array = new byte[64];
				array[0] = 51;
				array[1] = 204;
				array[2] = 0;
				array[3] = 13;
				array[4] = 192;
				array[5] = 2;
				array[6] = 0;
				array[7] = 0;
				array[8] = 0;
				array[9] = 0;
				array[10] = 1;
				array[11] = 0;
				int num = 0;
				while (num <= 11)
				{
					cs += array[num];
					num++;
				}
				array[12] = (byte)cs;
				int num2 = 13;
				while (num2 <= 63)
				{
					array[num2] = 0;
					num2++;
				}
				report report = new report(0, array);
				this.commandT = "Format";
				Comm.usbHid.Write(report, "Format");
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Writes the current time, shifted by TZone, as year mod 100, month, weekday (Sunday = 0),
		/// day, hour, minute and second. A checksum over bytes 0 to 17 goes in byte 18.
		/// </summary>
		private void setTime()
		{
			try
			{
				byte[] array = new byte[64];
				short cs = 0;
				array[0] = 51;
				array[1] = 204;
				array[2] = 0;
				array[3] = 19;
				array[4] = 4;
				array[5] = 0;
				array[6] = 0;
				array[7] = 0;
				array[8] = 40;
				array[9] = 0;
				array[10] = 7;
				DateTime t = DateTime.Now.ToUniversalTime();
				DateTime dateTime;
				// TZone values of 13 and above are taken as negative offsets; for example, 20
				// becomes -4 hours from UTC.
				if (this.TZone < 13)
				{
					dateTime = t.AddHours(this.TZone);
				}
				else
				{
					dateTime = t.AddHours(this.TZone - 24);
				}
				array[11] = (byte)(dateTime.Year % 100);
				array[12] = (byte)dateTime.Month;
				array[13] = (byte)dateTime.DayOfWeek;
				array[14] = (byte)dateTime.Day;
				array[15] = (byte)dateTime.Hour;
				array[16] = (byte)dateTime.Minute;
				array[17] = (byte)dateTime.Second;
				cs = 0;
				int num = 0;
				while (num <= 17)
				{
					cs += array[num];
					num++;
				}
				array[18] = (byte)cs;
				int num2 = 19;
				while (num2 <= 63)
				{
					array[num2] = 0;
					num2++;
				}
				this.myReport = new report(0, array);
				this.commandT = "setTime";
				Comm.usbHid.Write(this.myReport, "setTime");
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Polls once per second. It recreates the hid object when it has been disposed, and it
		/// requests the offsets when a device is found or when Communal.Up_Timer_Enable forces a
		/// refresh.
		/// </summary>
		private void tim_Connect_Tick(object sender, EventArgs e)
		{
			try
			{
				if (Comm.usbHid == null)
				{
					Comm.usbHid = new hid();
					Comm.usbHid.DataReceived += new EventHandler<report>(this.USB_DataReceived);
				}
				// searchDevice returning 1 means found and -1 leads to disposal and a reset to
				// null; the next tick then builds a new object and subscribes again.
				int num = Comm.usbHid.searchDevice();
				if (num == 1 || Communal.Up_Timer_Enable)
				{
					Communal.Up_Timer_Enable = false;
					if (Comm.usbHid.CheckDevicePresent() == 1)
					{
						this.connectionDevice();
					}
					else
					{
						if (Comm.usbHid.CheckDevicePresent() == 0)
						{
							return;
						}
					}
				}
				else if (num == -1)
				{
					Comm.usbHid.Dispose();
					Comm.usbHid = null;
				}
				else
				{
					if (num == 0)
					{
						return;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private bool connectionDevice()
		{
			bool result;
			// Only a presence result of 0 or 1 sends the read request; any other value shows the
			// not-found message.
			if (Comm.usbHid.CheckDevicePresent() != 1 && Comm.usbHid.CheckDevicePresent() != 0)
			{
				MessageBox.Show(Language.LNG_NoFind);
				result = false;
			}
			else
			{
				byte[] array = new byte[64];
				short cs = 0;
				array[0] = 51;
				array[1] = 204;
				array[2] = 0;
				array[3] = 12;
				array[4] = 3;
				array[5] = 0;
				array[6] = 0;
				array[7] = 0;
				array[8] = 78;
				array[9] = 0;
				array[10] = 18;
				cs = 0;
				int num = 0;
				while (num <= 10)
				{
					cs += array[num];
					num++;
				}
				array[11] = (byte)cs;
				int num2 = 12;
				while (num2 <= 63)
				{
					array[num2] = 0;
					num2++;
				}
				report report = new report(0, array);
				// The tag is set before the 500 ms pause and the write, so the reply fills the
				// spin boxes.
				this.commandT = Language.LNG_ReadParameter;
				Thread.Sleep(500);
				Comm.usbHid.Write(report, Language.LNG_ReadParameter);
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Decodes the sign-magnitude tenths written by TemValue. For example, 25 gives 2.5, 32783
		/// gives -1.5, and 65535 is read as 0.
		/// </summary>
		private float byteToSingle(int byteValue)
		{
			float result;
			try
			{
				if (byteValue == 65535)
				{
					result = 0f;
				}
				else if (byteValue < 32768f)
				{
					result = byteValue / 10f;
				}
				else
				{
					result = -(byteValue - 32768f) / 10f;
				}
			}
			catch (Exception)
			{
				result = 0f;
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets both spin boxes to one decimal place with a 0.1 step. Temperature defaults to ±5
		/// until Load overrides it, and humidity is fixed at ±20. The connect timer is enabled
		/// here, so polling starts as soon as the form exists.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmRegulate));
			this.Num_RegulateT = new NumericUpDown();
			this.btn_Set = new Button();
			this.lb_Resulate = new Label();
			this.rtbNote = new RichTextBox();
			this.pic_Log2 = new PictureBox();
			this.pic_Close = new PictureBox();
			this.pic_Log1 = new PictureBox();
			this.tim_Connect = new System.Windows.Forms.Timer(this.components);
			this.lb_TemUnit = new Label();
			this.lb_HumUnit = new Label();
			this.Num_RegulateH = new NumericUpDown();
			((ISupportInitialize)this.Num_RegulateT).BeginInit();
			((ISupportInitialize)this.pic_Log2).BeginInit();
			((ISupportInitialize)this.pic_Close).BeginInit();
			((ISupportInitialize)this.pic_Log1).BeginInit();
			((ISupportInitialize)this.Num_RegulateH).BeginInit();
			base.SuspendLayout();
			this.Num_RegulateT.DecimalPlaces = 1;
			this.Num_RegulateT.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Num_RegulateT.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				65536
			});
			this.Num_RegulateT.Location = new Point(335, 69);
			this.Num_RegulateT.Maximum = new decimal(new int[]
			{
				5,
				0,
				0,
				0
			});
			this.Num_RegulateT.Minimum = new decimal(new int[]
			{
				5,
				0,
				0,
				-2147483648
			});
			this.Num_RegulateT.Name = "Num_RegulateT";
			this.Num_RegulateT.Size = new Size(68, 29);
			this.Num_RegulateT.TabIndex = 265;
			this.btn_Set.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.btn_Set.Location = new Point(280, 355);
			this.btn_Set.Name = "btn_Set";
			this.btn_Set.Size = new Size(75, 35);
			this.btn_Set.TabIndex = 267;
			this.btn_Set.Text = "Set";
			this.btn_Set.UseVisualStyleBackColor = true;
			this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
			this.lb_Resulate.AutoSize = true;
			this.lb_Resulate.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lb_Resulate.Location = new Point(115, 71);
			this.lb_Resulate.Name = "lb_Resulate";
			this.lb_Resulate.Size = new Size(185, 22);
			this.lb_Resulate.TabIndex = 268;
			this.lb_Resulate.Text = "Sensor adjustment";
			this.rtbNote.BackColor = Color.WhiteSmoke;
			this.rtbNote.Location = new Point(12, 109);
			this.rtbNote.Name = "rtbNote";
			this.rtbNote.Size = new Size(646, 226);
			this.rtbNote.TabIndex = 269;
			this.rtbNote.Text = "";
			this.pic_Log2.BackColor = Color.Transparent;
			this.pic_Log2.Image = Resources.Log2_S;
			this.pic_Log2.Location = new Point(10, 40);
			this.pic_Log2.Name = "pic_Log2";
			this.pic_Log2.Size = new Size(83, 12);
			this.pic_Log2.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pic_Log2.TabIndex = 273;
			this.pic_Log2.TabStop = false;
			this.pic_Log2.Visible = false;
			this.pic_Close.BackColor = Color.Transparent;
			this.pic_Close.Image = Resources.Close_S;
			this.pic_Close.Location = new Point(627, 9);
			this.pic_Close.Name = "pic_Close";
			this.pic_Close.Size = new Size(18, 17);
			this.pic_Close.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pic_Close.TabIndex = 271;
			this.pic_Close.TabStop = false;
			this.pic_Close.Click += new EventHandler(this.pic_Close_Click);
			this.pic_Log1.BackColor = Color.Transparent;
			this.pic_Log1.Image = Resources.LogoSmall;
			this.pic_Log1.Location = new Point(280, 7);
			this.pic_Log1.Name = "pic_Log1";
			this.pic_Log1.Size = new Size(94, 20);
			this.pic_Log1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pic_Log1.TabIndex = 270;
			this.pic_Log1.TabStop = false;
			this.tim_Connect.Enabled = true;
			this.tim_Connect.Interval = 1000;
			this.tim_Connect.Tick += new EventHandler(this.tim_Connect_Tick);
			this.lb_TemUnit.AutoSize = true;
			this.lb_TemUnit.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lb_TemUnit.Location = new Point(409, 72);
			this.lb_TemUnit.Name = "lb_TemUnit";
			this.lb_TemUnit.Size = new Size(21, 22);
			this.lb_TemUnit.TabIndex = 274;
			this.lb_TemUnit.Text = "0";
			this.lb_HumUnit.AutoSize = true;
			this.lb_HumUnit.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lb_HumUnit.Location = new Point(549, 72);
			this.lb_HumUnit.Name = "lb_HumUnit";
			this.lb_HumUnit.Size = new Size(53, 22);
			this.lb_HumUnit.TabIndex = 276;
			this.lb_HumUnit.Text = "%RH";
			this.Num_RegulateH.DecimalPlaces = 1;
			this.Num_RegulateH.Font = new Font("Arial", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.Num_RegulateH.Increment = new decimal(new int[]
			{
				1,
				0,
				0,
				65536
			});
			this.Num_RegulateH.Location = new Point(475, 69);
			this.Num_RegulateH.Maximum = new decimal(new int[]
			{
				20,
				0,
				0,
				0
			});
			this.Num_RegulateH.Minimum = new decimal(new int[]
			{
				20,
				0,
				0,
				-2147483648
			});
			this.Num_RegulateH.Name = "Num_RegulateH";
			this.Num_RegulateH.Size = new Size(68, 29);
			this.Num_RegulateH.TabIndex = 275;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = Resources.SecondFrm;
			this.BackgroundImageLayout = ImageLayout.None;
			base.ClientSize = new Size(670, 415);
			base.Controls.Add(this.lb_HumUnit);
			base.Controls.Add(this.Num_RegulateH);
			base.Controls.Add(this.lb_TemUnit);
			base.Controls.Add(this.pic_Log2);
			base.Controls.Add(this.pic_Close);
			base.Controls.Add(this.pic_Log1);
			base.Controls.Add(this.rtbNote);
			base.Controls.Add(this.lb_Resulate);
			base.Controls.Add(this.btn_Set);
			base.Controls.Add(this.Num_RegulateT);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "FrmRegulate";
			this.Text = "SensorAdjustment";
			base.FormClosed += new FormClosedEventHandler(this.FrmRegulate_FormClosed);
			base.Load += new EventHandler(this.FrmRegulate_Load);
			((ISupportInitialize)this.Num_RegulateT).EndInit();
			((ISupportInitialize)this.pic_Log2).EndInit();
			((ISupportInitialize)this.pic_Close).EndInit();
			((ISupportInitialize)this.pic_Log1).EndInit();
			((ISupportInitialize)this.Num_RegulateH).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Signature of frmRegReturn, carrying the temperature value.
		/// </summary>
		public delegate void regulateReturn(float x);
	}
}
