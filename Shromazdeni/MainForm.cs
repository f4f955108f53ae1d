/*
 * Main window: it lets the user download a meeting from the web API (or a demo one), open it, send
 * its results back, or wipe the local database. The constructor builds the tiles, spinners and
 * three hidden sub-views in mainPanel. Reload reads the busy flags and the local ShromazdeniTable
 * rows and sets each tile's text, enabled state and cursor. Actions that need a login show
 * LoginUserControl with a callback to run afterwards. Long work runs on a new thread and returns
 * through Invoke to clear its busy flag and call Reload. While sending, downloadingDemo or a
 * visible _spinnerClear marks work in progress, closing and settings are blocked, and FormClosing
 * otherwise works as a back button for the sub-views.
 */
using MetroFramework.Forms;
using System;
using System.Threading;
using System.Windows.Forms;
using Shromazdeni.Control;
using Shromazdeni.Model.Database;
using Shromazdeni.Model;
using WebApiResponse = Shromazdeni.Control.WebApiResponse;

namespace Shromazdeni {
	public partial class MainForm : MetroForm {

		/// <summary>
		/// pictureBoxLogo_MouseDown sends these Win32 codes so that dragging the logo moves the
		/// window as if its caption were dragged.
		/// </summary>
		public const int WM_NCLBUTTONDOWN = 0xA1;
		public const int HT_CAPTION = 0x2;

		[System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
		public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		[System.Runtime.InteropServices.DllImportAttribute("user32.dll")]
		public static extern bool ReleaseCapture();
		/// <summary>
		/// The spinners sit inside tiles: _spinner over finishButton while sending, _spinnerDemo
		/// over downloadDemoButton during a demo download, and _spinnerClear over downloadButton
		/// while the database is cleared. The visibility of _spinnerClear also serves as the
		/// "clearing" flag.
		/// </summary>
		private MetroFramework.Controls.MetroProgressSpinner _spinner;
		private MetroFramework.Controls.MetroProgressSpinner _spinnerDemo;
		private MetroFramework.Controls.MetroProgressSpinner _spinnerClear;
		/// <summary>
		/// Reload reads these busy flags. They are set on the UI thread before a worker thread
		/// starts and reset inside that worker's Invoke callback.
		/// </summary>
		private bool sending = false;
		private bool downloadingDemo = false;
		/// <summary>
		/// These sub-views are docked in mainPanel and start hidden. Showing one hides
		/// tableLayoutButtons, and FormClosing hides them again instead of closing the window.
		/// </summary>
		private Control.LoginUserControl _loginUserControl = new Control.LoginUserControl() { Visible = false, Dock = DockStyle.Fill };
		private Control.DownloadShromazdeniControl _downloadShromazdeniControl = new Control.DownloadShromazdeniControl() { Dock = DockStyle.Fill, Visible = false };
		private Control.SettingsControl _settingsControl = new Control.SettingsControl() { Dock = DockStyle.Fill, Visible = false };
		/// <summary>
		/// Reload swaps these cached thumbnails into downloadButton, depending on whether a meeting
		/// is stored.
		/// </summary>
		private System.Drawing.Image _downloadImage;
		private System.Drawing.Image _clearShromazdeniImage;

		[System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
		private static extern IntPtr CreateRoundRectRgn(
			 int nLeftRect,     // x-coordinate of upper-left corner
			 int nTopRect,      // y-coordinate of upper-left corner
			 int nRightRect,    // x-coordinate of lower-right corner
			 int nBottomRect,   // y-coordinate of lower-right corner
			 int nWidthEllipse, // width of ellipse
			 int nHeightEllipse // height of ellipse
		);

		/// <summary>
		/// Clips the control to a rounded rectangle whose corners are round×round ellipses. With
		/// onlyTopBorders, the region grows round pixels past the bottom edge, so the lower corners
		/// fall outside the control and stay square. For example, height 157 with round 4 gives a
		/// region 161 tall.
		/// </summary>
		public static void RoundedBorders(System.Windows.Forms.Control control, int round = 4, bool onlyTopBorders = false) {
			int height = control.Height;
			if (onlyTopBorders) {
				height = height + round;
			}
			control.Region = System.Drawing.Region.FromHrgn(CreateRoundRectRgn(0, 0, control.Width, height, round, round));
		}

		/// <summary>
		/// Reload is not called here. It first runs when the form becomes visible, through the
		/// VisibleChanged handler added below.
		/// </summary>
		public MainForm() {
			InitializeComponent();

			this.mainPanel.Controls.Add(_settingsControl);
			this.mainPanel.Controls.Add(_loginUserControl);
			this.mainPanel.Controls.Add(_downloadShromazdeniControl);

			// downloadButton and downloadDemoButton share this thumbnail.
			_downloadImage = global::Shromazdeni.Properties.Resources.downloadIco.GetThumbnailImage(50, 50, null, IntPtr.Zero);
			_clearShromazdeniImage = global::Shromazdeni.Properties.Resources.bin_white.GetThumbnailImage(56, 50, null, IntPtr.Zero);

			RoundedBorders(shromazdeniButton);
			shromazdeniButton.DisplayFocusBorder = false;
			shromazdeniButton.TileImage = global::Shromazdeni.Properties.Resources.shromazdeniIco.GetThumbnailImage(56, 50, null, IntPtr.Zero);
			
			RoundedBorders(finishButton);
			finishButton.DisplayFocusBorder = false;
			finishButton.TileImage = global::Shromazdeni.Properties.Resources.uploadIco.GetThumbnailImage(50, 50, null, IntPtr.Zero);

			RoundedBorders(downloadButton);
			downloadButton.DisplayFocusBorder = false;
			downloadButton.TileImage = _downloadImage;

			RoundedBorders(downloadDemoButton);
			downloadDemoButton.DisplayFocusBorder = false;
			downloadDemoButton.TileImage = _downloadImage;

			this.pictureBoxLogo.Image = Program.LogoMainForm;
			this.pictureBoxLogo.SizeMode = PictureBoxSizeMode.Zoom;

			this.VisibleChanged += MainForm_VisibleChanged;

			this.pictureBoxSettings.Image = global::Shromazdeni.Properties.Resources.fa_settings.GetThumbnailImage(30, 30, null, IntPtr.Zero);
			CheckSettingsUrlButtonVisibility();


			// For an 80-pixel spinner, x = width/2 − 40 centres it. With the designer width of 423
			// this gives 423/2 − 40 = 171. The Lime colour matches finishButton's style.
			_spinner = new MetroFramework.Controls.MetroProgressSpinner();
			_spinner.UseCustomBackColor = true;
			_spinner.BackColor = MetroFramework.MetroColors.Lime;
			finishButton.Controls.Add(_spinner);
			_spinner.SetBounds((finishButton.Width / 2) - 40, 15, 80, 80);
			_spinner.Hide();


			// The back colour matches downloadDemoButton's custom back colour, so the spinner
			// blends into the tile. The centre is 170/2 − 40 = 45.
			_spinnerDemo = new MetroFramework.Controls.MetroProgressSpinner {
				UseCustomBackColor = true,
				BackColor = System.Drawing.Color.FromArgb(30, 61, 89)
			};
			downloadDemoButton.Controls.Add(_spinnerDemo);
			_spinnerDemo.SetBounds((downloadDemoButton.Width / 2) - 40, 25, 80, 80);
			_spinnerDemo.Hide();

			// Centred in downloadButton: 243/2 − 40 = 81, using integer division.
			_spinnerClear = new MetroFramework.Controls.MetroProgressSpinner {
				UseCustomBackColor = true,
				BackColor = System.Drawing.Color.FromArgb(255, 110, 64)
			};
			downloadButton.Controls.Add(_spinnerClear);
			_spinnerClear.SetBounds((downloadButton.Width / 2) - 40, 25, 80, 80);
			_spinnerClear.Hide();

			this.textBrowser.DocumentText = Properties.Resources.uvodni_html;
			this.textFooterBrowser.DocumentText = Properties.Resources.uvodni_footer_html;
		}

		/// <summary>
		/// The icon is restricted only in the light version, where it is visible just when the
		/// stored "isSuperAdmin" setting equals the string "true". Otherwise its visibility is left
		/// unchanged.
		/// </summary>
		public void CheckSettingsUrlButtonVisibility() {
			if (Program.LightVersion) {
				pictureBoxSettings.Visible = Settings.GetValue("isSuperAdmin") == "true";
			}
		}

		protected override void OnActivated(EventArgs e) {
			base.OnActivated(e);
		}

		/// <summary>
		/// Each time the form turns visible, Reload recomputes the tiles from the current database
		/// contents.
		/// </summary>
		private void MainForm_VisibleChanged(object sender, EventArgs e) {
			if (this.Visible) {
				this.Reload();
			}
		}

		/// <summary>
		/// SocketClient.State.Reset runs on every call, even when the database isn't ready. In that
		/// case the tiles keep whatever state they had. The branches take priority in this order:
		/// demo download, then sending, then the idle state computed from stored data.
		/// </summary>
		private void Reload() {
			SocketClient.State.Reset();
			if (!Program.DatabaseIsReady) {
				return;
			}

			// During a demo download all four tiles are disabled, and disabled tiles switch to
			// their custom grey back colour.
			if (downloadingDemo) {
				downloadButton.Enabled = false;
				shromazdeniButton.Enabled = false;
				finishButton.Enabled = false;
				downloadDemoButton.Enabled = false;
				downloadButton.UseCustomBackColor = !downloadButton.Enabled;
				shromazdeniButton.UseCustomBackColor = !shromazdeniButton.Enabled;
				finishButton.UseCustomBackColor = !shromazdeniButton.Enabled;
				_spinnerDemo.Show();
				downloadDemoButton.Text = "Stahuji DEMO";
			} else if (sending) {
				// Sending can only start from an enabled finishButton, and Reload enables it only
				// when a non-demo meeting is stored. So the demo column is already collapsed here.
				downloadButton.Enabled = false;
				shromazdeniButton.Enabled = false;
				finishButton.Enabled = false;
				downloadButton.UseCustomBackColor = !downloadButton.Enabled;
				shromazdeniButton.UseCustomBackColor = !shromazdeniButton.Enabled;

				_spinner.Show();
				finishButton.Text = "Odesílám data na server";
			} else {
				downloadDemoButton.Enabled = true;
				downloadDemoButton.Text = "Stáhnout DEMO";

				// The demo column is restored to 180 pixels, which leaves downloadButton 423 − 180
				// = 243 wide. Its rounded region is recomputed because the region depends on the
				// control's current width.
				downloadButtonsTableLayout.ColumnStyles[1].Width = 180;
				RoundedBorders(downloadButton, 4);
				downloadButton.Enabled = true;

				// With no stored meeting, the open and finish tiles are disabled and share the
				// same text, and the download tile offers a download.
				if (Program.DatabaseConnection.Table<ShromazdeniTable>().Count() == 0) {
					shromazdeniButton.Text = "Nemáte stažené žádné shromáždení";
					shromazdeniButton.Enabled = false;
					finishButton.Text = shromazdeniButton.Text;
					finishButton.Enabled = false;

					downloadButton.Text = "Stáhnout shromáždění";
					downloadButton.TileImage = _downloadImage;

				} else {
					// máme stažén shromáždění
					downloadButtonsTableLayout.ColumnStyles[1].Width = 0;
					// With a meeting stored, the demo column width becomes 0, so downloadButton
					// spans the whole row. Its region is therefore computed again.
					RoundedBorders(downloadButton, 4);
					// Only the first row is used. A demo meeting can be opened and cleared but is
					// never sendable.
					ShromazdeniTable shromazdeni = Program.DatabaseConnection.Table<ShromazdeniTable>().First();
					if (shromazdeni.isDemo()) {
						shromazdeniButton.Text = "Otevřít DEMO shromáždění";
						downloadButton.Text = "Vymazat data o DEMO shromáždění";
						finishButton.Text = "DEMO shromáždění nelze odeslat na server";
						finishButton.Enabled = false;

					} else {
						shromazdeniButton.Text = "Otevřít shromáždění " + shromazdeni.date.ToString(Program.DateTimeFormat);
						downloadButton.Text = "Vymazat data o shromáždění";
						finishButton.Text = "Odeslat data na server";
						finishButton.Enabled = true;
					}
					downloadButton.TileImage = _clearShromazdeniImage;
					shromazdeniButton.Enabled = true;

				}
				// UseCustomBackColor is the inverse of Enabled, so disabled tiles show their
				// designer Gray back colour instead of their style colour.
				finishButton.UseCustomBackColor = !finishButton.Enabled;
				shromazdeniButton.UseCustomBackColor = !shromazdeniButton.Enabled;
				downloadButton.UseCustomBackColor = !downloadButton.Enabled;
			}
			// All three branches end here. Cursors are reset first, then set to a hand only on
			// enabled tiles.
			finishButton.Cursor = Cursors.Default;
			shromazdeniButton.Cursor = Cursors.Default;
			downloadButton.Cursor = Cursors.Default;
			if (finishButton.Enabled) {
				finishButton.Cursor = Cursors.Hand;
			}

			if (shromazdeniButton.Enabled) {
				shromazdeniButton.Cursor = Cursors.Hand;
			}

			if (downloadButton.Enabled) {
				downloadButton.Cursor = Cursors.Hand;
			}
		}

		/// <summary>
		/// When a meeting is stored, this tile clears it after confirmation. Otherwise it starts a
		/// download, with a login first if WebApi isn't logged in.
		/// </summary>
		private void downloadButton_Click(object sender, EventArgs e) {
			if (Program.DatabaseConnection.Table<ShromazdeniTable>().Count() > 0) {
				DialogResult ret;
				if (Program.DatabaseConnection.Table<ShromazdeniTable>().First().isDemo()) {
					ret = MetroFramework.MetroMessageBox.Show(
						this,
						"Všechna ukázková data budou smazána.",
						"Chcete opravdu shromáždění smazat?", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
				} else {
					ret = MetroFramework.MetroMessageBox.Show(
						this,
						"Všechny údaje o shromáždění budou smazány, můžete přijít o neuložená data.",
						"Chcete opravdu shromáždění smazat?", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
				}


				if (ret == DialogResult.Yes) {
					// Program.ClearDatabase runs on a new thread so the window keeps responding.
					// Invoke then hides the spinner and calls Reload on the UI thread. Until then,
					// the visible _spinnerClear blocks closing and settings.
					_spinnerClear.Show();
					shromazdeniButton.Enabled = false;
					shromazdeniButton.UseCustomBackColor = true;
					downloadButton.Text = "Odstraňuji data o shromáždění";
					new Thread(() => {
						Program.ClearDatabase();
						this.Invoke((MethodInvoker)delegate {
							_spinnerClear.Hide();
							Reload();
						});
					}).Start();
				}
			} else {
				if (!Program.WebApi.Logged) {
					// The callback is stored as the login control's OnLoginAction before the
					// control is shown.
					_loginUserControl.OnLoginAction = AfterLoginDownloadShromazdeniButton;
					showLogin();
				} else {
					AfterLoginDownloadShromazdeniButton();
				}
			}
		}

		/// <summary>
		/// Runs after the login prompt, or directly when already logged in. It opens the download
		/// view only if WebApi reports a login, so a failed login just returns to the tiles.
		/// </summary>
		private void AfterLoginDownloadShromazdeniButton() {
			hideLogin();
			if (Program.WebApi.Logged) {
				_downloadShromazdeniControl.OnDownloadAction = AfterDownloadShromazdeniData;
				this.mainPanel.Controls.Add(_downloadShromazdeniControl);
				_downloadShromazdeniControl.Visible = true;
				tableLayoutButtons.Visible = false;
				_downloadShromazdeniControl.Init();
			}
		}

		/// <summary>
		/// Callback from the download view: it goes back to the tiles and rebuilds them from the
		/// newly stored data.
		/// </summary>
		private void AfterDownloadShromazdeniData() {
			_downloadShromazdeniControl.Visible = false;
			tableLayoutButtons.Visible = true;
			Reload();
		}

		private void MainForm_Shown(object sender, EventArgs e) {
			this.Activate();
		}

		/// <summary>
		/// A second check guards the database, and the using block disposes ShromazdeniForm once
		/// Program.ShowForm returns.
		/// </summary>
		private void shromazdeniButton_Click(object sender, EventArgs e) {
			if (Program.DatabaseConnection.Table<ShromazdeniTable>().Count() == 0) {
				// data o shromáždění nebyla stažena
				MetroFramework.MetroMessageBox.Show(this, "Musíte nejdříve stáhnout data o shromáždění.", "Stáhněte shromáždění.", MessageBoxButtons.OK, MessageBoxIcon.Error);

			} else {
				using (var form = new ShromazdeniForm()) {
					Program.ShowForm(this, form, false);
				}
			}
		}

		private void showLogin() {
			tableLayoutButtons.Visible = false;
			this._loginUserControl.Visible = true;
			this._loginUserControl.FocusFirstElement();
		}

		private void hideLogin() {
			tableLayoutButtons.Visible = true;
			this._loginUserControl.Visible = false;
		}

		/// <summary>
		/// Uses the same login-then-callback pattern as downloadButton_Click.
		/// </summary>
		private void finishButton_Click(object sender, EventArgs e) {
			if (!Program.WebApi.Logged) {
				_loginUserControl.OnLoginAction = AfterLoginFinishButton;
				showLogin();
			} else {
				AfterLoginFinishButton();
			}
		}
		/// <summary>
		/// Asks for confirmation, with a stronger warning if any ShromazdeniProgramPoint has a null
		/// finished value. On Yes, sending is set and Reload locks the tiles before the worker
		/// thread starts.
		/// </summary>
		private void AfterLoginFinishButton() {
			hideLogin();
			DialogResult ret;
			if (Program.DatabaseConnection.Table<ShromazdeniProgramPoint>().Count(i => i.finished == null) > 0) {
				ret = MetroFramework.MetroMessageBox.Show(
					this,
					"Nemáte ukončené všechny body programu, chcete opravdu odeslat data na server?", "Opravdu odeslat?",
					MessageBoxButtons.YesNo, MessageBoxIcon.Error
				);

			} else {
				ret = MetroFramework.MetroMessageBox.Show(
					this,
					"Opravdu odeslat data na server", "Opravdu odeslat?",
					MessageBoxButtons.YesNo, MessageBoxIcon.Question
				);
			}

			if (ret == DialogResult.Yes) {
				sending = true;
				this.Reload();
				new Thread(() => {
					WebApiResponse.Response response = Program.WebApi.SendShromazdeniDataToServer();
					// Message boxes and controls are touched only on the UI thread, so the result
					// is handled inside Invoke.
					this.Invoke((MethodInvoker)delegate {
						if (response.IsValid()) {
							MetroFramework.MetroMessageBox.Show(
									this,
									"Data byla úspěšně odeslána", "",
									MessageBoxButtons.OK, MessageBoxIcon.Information
								);
							Program.ClearDatabase();
						} else {
							// Logging out on failure means the next finishButton_Click finds
							// Logged false and prompts for a login again.
							Program.WebApi.LogOut();
							MetroFramework.MetroMessageBox.Show(
									this,
									response.message, response.headline,
									MessageBoxButtons.OK, MessageBoxIcon.Error
								);
						}
						// Both outcomes reset the flag and spinner, then call Reload. After a
						// successful send the database is empty, so the tiles return to the
						// download state.
						this.sending = false;
						_spinner.Hide();
						this.Reload();
					});
				}).Start();
			}
		}
		/// <summary>
		/// The form has no header, so a left-button press on the logo releases mouse capture and
		/// posts a caption hit. Windows then runs its usual window-drag loop.
		/// </summary>
		private void pictureBoxLogo_MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Left) {
				ReleaseCapture();
				SendMessage(Handle, MainForm.WM_NCLBUTTONDOWN, MainForm.HT_CAPTION, 0);
			}
		}

		private float X;
		private float Y;

		/// <summary>
		/// Closing doubles as back navigation. While work is running the close is cancelled. If
		/// settings, the download view or the login is open, it is hidden, the tiles return and the
		/// close is cancelled. Only from the tile view does it disconnect SocketClient and let the
		/// window close.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			if (sending || downloadingDemo || _spinnerClear.Visible) {
				e.Cancel = true;
				return;
			}

			if (_settingsControl.Visible) {
				pictureBoxSettings.Visible = true;
				_settingsControl.Visible = false;
				_downloadShromazdeniControl.Visible = false;
				_loginUserControl.Visible = false;
				tableLayoutButtons.Visible = true;
				e.Cancel = true;
				return;
			}
			if (_downloadShromazdeniControl.Visible) {
				_downloadShromazdeniControl.Visible = false;
				hideLogin();
				e.Cancel = true;
				return;
			}
			if (_loginUserControl.Visible) {
				hideLogin();
				e.Cancel = true;
				return;
			}

			SocketClient.Disconnect();
		}

		/// <summary>
		/// Ignored while work is running. Setting OnSaveAction to Close routes a save through
		/// FormClosing, whose settings branch cancels the close and restores the tiles.
		/// </summary>
		private void pictureBoxSettings_Click(object sender, EventArgs e) {
			if (sending || downloadingDemo || _spinnerClear.Visible) {
				return;
			}
			_settingsControl.OnSaveAction = this.Close;
			_settingsControl.Visible = true;
			pictureBoxSettings.Visible = false;
			tableLayoutButtons.Visible = false;
		}

		private void MainForm_Load(object sender, EventArgs e) {
		}

		private void MainForm_Resize(object sender, EventArgs e) {
		}

		/// <summary>
		/// Scales only the direct children of cons: width and left by newX, height, top and font
		/// size by newY. Casts truncate; for example, width 243 × 1.1 = 267.3 becomes 267.
		/// </summary>
		private void setControls(float newX, float newY, System.Windows.Forms.Control cons) {
			foreach (System.Windows.Forms.Control con in cons.Controls) {
				float scaled = (con.Width * newX);
				con.Width = (int)scaled;
				scaled = (con.Height * newY);
				con.Height = (int)scaled;
				scaled = (con.Left * newX);
				con.Left = (int)scaled;
				scaled = (con.Top * newY);
				con.Top = (int)scaled;
				scaled = (con.Font.Size * newY);
				con.Font = new System.Drawing.Font(con.Font.Name, scaled, con.Font.Style, con.Font.Unit);
			}
		}

		private void tableLayoutButtons_Paint(object sender, PaintEventArgs e) {

		}

		/// <summary>
		/// On the UI thread, sets downloadingDemo and calls Reload. The worker thread then logs in
		/// with the fixed demo account, lists meetings, fetches program points for the first
		/// meeting and stores them. Any failing step shows its message through Invoke and falls
		/// through to the shared cleanup at the end.
		/// </summary>
		private void downloadDemoButton_Click(object sender, EventArgs e) {
			downloadingDemo = true;
			_spinnerDemo.Show();
			Reload();
			new Thread(() => {
				WebApiResponse.Response loginResponse = Program.WebApi.Login("demo@meeting-service.example", "DEMO_PASSWORD_PLACEHOLDER", this);
				if (!loginResponse.IsValid()) {
					this.Invoke((MethodInvoker)delegate {
						// A failed login that has no headline gets a generic wrong-credentials
						// message instead of the server's text.
						if (loginResponse.headline == null) {
							MetroFramework.MetroMessageBox.Show(
								this,
								"Zadali jste špatné přihlašovací údaje.", "Přihlášení se nepodařilo.",
								 MessageBoxButtons.OK, MessageBoxIcon.Error
							);
						} else {
							MetroFramework.MetroMessageBox.Show(
								this,
								loginResponse.message, loginResponse.headline,
								MessageBoxButtons.OK, MessageBoxIcon.Error
							);
						}
					});
				} else if (Program.WebApi.LoginResponse == null) {
					// A valid login with a null LoginResponse gets a message, and nothing is
					// downloaded.
					this.Invoke((MethodInvoker)delegate {
						MetroFramework.MetroMessageBox.Show(
							this,
							"Bez SVJ ve správě účtu nemůžete zakládat shromáždění. V případě nejasností nás kontaktujte na info@meeting-service.example.", "Tento uživatel nemá žádné SVJ",
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation
						);
					});
				} else {
					WebApiResponse.Response listResponse = Program.WebApi.ListShromazdeni();
					if (!listResponse.IsValid()) {
						this.Invoke((MethodInvoker)delegate {
							MetroFramework.MetroMessageBox.Show(
								this,
								listResponse.message, listResponse.headline,
								MessageBoxButtons.OK, MessageBoxIcon.Error
							);
						});
					} else {
						WebApiResponse.ListShromazdeniResponse shromazdeniList = listResponse.GetResponse<WebApiResponse.ListShromazdeniResponse>();
						// An empty meeting list ends the download with a message.
						if (shromazdeniList.data.Count == 0) {
							this.Invoke((MethodInvoker)delegate {
								MetroFramework.MetroMessageBox.Show(
									this,
									"Žádné DEMO shromáždění nebylo nalezeno.", "",
									MessageBoxButtons.OK, MessageBoxIcon.Error
								);
							});
						} else {
							// Only the first listed meeting is downloaded.
							ShromazdeniTable shromazdeni = shromazdeniList.data[0];
							WebApiResponse.Response programPointResponse = Program.WebApi.ShromazdeniProgramPointList(shromazdeni.id);
							if (!programPointResponse.IsValid()) {
								this.Invoke((MethodInvoker)delegate {
									MetroFramework.MetroMessageBox.Show(
										this,
										programPointResponse.message, programPointResponse.headline,
										MessageBoxButtons.OK, MessageBoxIcon.Error
									);
								});
							} else {
								WebApiResponse.ShromazdeniProgramPointListResponse programPointData = programPointResponse.GetResponse<WebApiResponse.ShromazdeniProgramPointListResponse>();

								// The meeting is stored under the first entry of the login's svjs
								// list.
								Svj firstSvj = Program.WebApi.LoginResponse.svjs[0];
								SvjTable svj = new SvjTable { id = firstSvj.id, name = firstSvj.name };
								// a rovnou nastavíme datum na dnešek
								shromazdeni.date = DateTime.Now;
								// created gets the same instant as date.
								shromazdeni.created = shromazdeni.date;
								try {
									DownloadShromazdeniControl.DownloadShromazdeniData(
										new DownloadShromazdeniModelDatatable {
											shromazdeni = shromazdeni
										},
										svj, programPointData
									);
								} catch (Exception ex) {
									// An error on this thread would end the program; it is shown
									// like the server's errors above.
									this.Invoke((MethodInvoker)delegate {
										MetroFramework.MetroMessageBox.Show(
											this,
											ex.Message, "Došlo k neočekávané chybě",
											MessageBoxButtons.OK, MessageBoxIcon.Error
										);
									});
								}
							}
						}
					}
				}
				// Runs after every branch, including failures, so the busy state always ends.
				// Invoke waits for the UI update, and LogOut follows so that a later download
				// prompts for a real login.
				this.Invoke((MethodInvoker)delegate {
					downloadingDemo = false;
					_spinnerDemo.Hide();
					Reload();
				});
				Program.WebApi.LogOut();
			}).Start();
		}

		/// <summary>
		/// Whenever the main form is activated while a ShromazdeniForm exists, that form is
		/// restored if minimized and activated, so it stays in front.
		/// </summary>
		private void MainForm_Activated(object sender, EventArgs e) {
			if (Program.ShromazdeniForm != null) {
				if (Program.ShromazdeniForm.WindowState == FormWindowState.Minimized) {
					Program.ShromazdeniForm.WindowState = FormWindowState.Normal;
				}
				Program.ShromazdeniForm.Activate();
			}
		}
	}
}
