using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZPL_DEMO
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button button1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when called from Dispose(), not from the finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(83, 61);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(96, 58);
            this.button1.TabIndex = 0;
            this.button1.Text = "TEST";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(272, 199);
            this.Controls.Add(this.button1);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

		}
		#endregion

        private void button1_Click(object sender, EventArgs e)
        {
            int iStatus = 0;
            // This instance only holds the printer handle. The calls themselves are made through
            // the class.
            zpl_dll opp_dll = new zpl_dll();

            // A return of 0 means success. The handle is passed by ref so that the call can fill
            // it in for every later call.
            iStatus = zpl_dll.PrinterCreator(ref opp_dll.printer, "HT130");     //Create connection with printer instance
            if (0 == iStatus)
            {
                iStatus = zpl_dll.PortOpen(opp_dll.printer, "BT,001583C332C4"); //Open port 
                if (0 == iStatus)
                {
                    // Please refer to the developers guide for detailed features of above methods
                    iStatus = zpl_dll.ZPL_StartFormat(opp_dll.printer);                  //Start Printing
                    // Only the PrinterCreator and PortOpen results decide the flow. The drawing
                    // calls run in sequence whatever status each one returns.
                    iStatus = zpl_dll.ZPL_SetPrintDarkness(opp_dll.printer, 20);         //set print darkness
                    iStatus = zpl_dll.ZPL_SetPrintOrientation(opp_dll.printer, 0);       //set print orientation
                    iStatus = zpl_dll.ZPL_PrintImage(opp_dll.printer, 100, 50, "\\Program Files\\ZPL_DEMO\\1.bmp");     //Load bmp image from the file
                    iStatus = zpl_dll.ZPL_Pdf417(opp_dll.printer, 100, 150, 0, 2, 20, 2, 5, 5, 'N', "0010101101");      //Set bar code pdf417
                    iStatus = zpl_dll.ZPL_BarCode39(opp_dll.printer, 100, 300, 0, 3, 50, 'Y', 'Y', 'Y', "66886868");    //Set BarCode39
                    iStatus = zpl_dll.ZPL_CodeEan8(opp_dll.printer, 100, 450, 0, 3, 60, 'Y', 'Y', "90381010");          //Set CodeEan8
                    iStatus = zpl_dll.ZPL_UpcaBarcode(opp_dll.printer, 100, 600, 0, 3, 50, 'Y', 'Y', 'N', "47631664454");    //Set UpcaBarcode
                    iStatus = zpl_dll.ZPL_UpcExtensions(opp_dll.printer, 100, 700, 0, 3, 50, 'Y', 'Y', "01234");        //Set UpcExtensions
                    iStatus = zpl_dll.ZPL_QRCode(opp_dll.printer, 100, 800, 0, 1, 3, 'M', 7, "1000000001");             //Set QRCode

                    // This is placed before the three text calls so that the encoding change
                    // applies to the Chinese and Japanese strings below it.
                    iStatus = zpl_dll.ZPL_SetChangeFontEncoding(opp_dll.printer, 14);                   //Set change font enconding
                    // All three strings share y = 900, and x steps by 200, so they print on one
                    // row.
                    iStatus = zpl_dll.ZPL_Text(opp_dll.printer, 100, 900, 16, 0, 40, 40, "你好");       //Print Chinese
                    iStatus = zpl_dll.ZPL_Text(opp_dll.printer, 300, 900, 16, 0, 40, 40, "hello");      //Print English
                    iStatus = zpl_dll.ZPL_Text(opp_dll.printer, 500, 900, 16, 0, 40, 40, "こんにちは"); //Print Japanese

                    iStatus = zpl_dll.ZPL_GraphicCircle(opp_dll.printer, 100, 1000, 150, 5);                //Set circle drawing
                    iStatus = zpl_dll.ZPL_GraphicEllipse(opp_dll.printer, 300, 1000, 150, 100, 10);         //Set ellipse drawing
                    iStatus = zpl_dll.ZPL_GraphicDiagonalLine(opp_dll.printer, 500, 1000, 82, 50, 50, 20);  //Set diagonal line drawing
                    iStatus = zpl_dll.ZPL_GraphicBox(opp_dll.printer, 100, 1200, 100, 100, 60, 3);          //Set box drawing
                    iStatus = zpl_dll.ZPL_GraphicSymbol(opp_dll.printer, 300, 1200, 0, 200, 200, "A");      //Set symbol drawing

                    // Ends the format first, then closes the port, then destroys the printer,
                    // because each later step uses the handle that the earlier ones still need.
                    iStatus = zpl_dll.ZPL_EndFormat(opp_dll.printer);       //End the print task
                    iStatus = zpl_dll.PortClose(opp_dll.printer);           //Close port
                    iStatus = zpl_dll.PrinterDestroy(opp_dll.printer);      //Disconnect with printer
                }
                else
                {
                    iStatus = zpl_dll.PrinterDestroy(opp_dll.printer);      //Disconnect with printer
                    MessageBox.Show("Port open failed,please check the port settings");
                }
            }
            else
            {
                MessageBox.Show("Printer Device not found");
            }
        }
	}
}
