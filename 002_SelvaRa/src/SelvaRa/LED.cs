using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelvaRa
{
    /// <summary>
    /// LED class is a UserControl, providing visual indicator with a few possible colors and ON/OFF modes.
    /// </summary>
    public partial class LED : UserControl
    {
        /// <summary>
        /// These public fields bypass the property setters. Writing one directly does not change
        /// the image until ustawStanLedy runs.
        /// </summary>
        public LEDState _stanLEDy;
        public LEDTypes _rodzajLEDy;
        public bool _clickable;

        /// <summary>
        /// LEDTypes enum is used to determine the color of the indicator.
        /// </summary>
        public enum LEDTypes
        {
            NO_ACTIVE, RED, GREEN, BLUE, YELLOW, GRAY
        };

        /// <summary>
        /// LEDState enum is used to determine ON/OFF mode of the indicator.
        /// </summary>
        public enum LEDState
        {
            OFF,
            ON
        };
        /// <summary>
        /// Both fields start at enum value 0, which is OFF and NO_ACTIVE. That matches the
        /// designer's initial B_LED_not_avail image, so no refresh is needed here.
        /// </summary>
        public LED()
        {
            InitializeComponent();
            // The designer wires panel1_Click to Leda.Click inside InitializeComponent, before
            // this line. Handlers run in subscription order, so a clickable LED toggles first and
            // the forwarded Click then sees the new state.
            Leda.Click += MyControl_Click;
        }

        /// <summary>
        /// RodzajLEDy LEDTypes propertyT.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public LEDTypes RodzajLEDy
        {
            get { return _rodzajLEDy; }
            set
            {
                // Changing the colour while ON switches straight to the new colour's ON image.
                _rodzajLEDy = value;
                ustawStanLedy();
            }
        }

        /// <summary>
        /// StanLedy LEDState property of the indictor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public LEDState StanLedy
        {
            get { return _stanLEDy; }
            set
            {
                _stanLEDy = value;
                ustawStanLedy();
            }
        }

        /// <summary>
        /// Property isON evaluates the status of the indicator to return boolean value.
        /// </summary>
        public bool isON
        {
            get => _stanLEDy == LEDState.ON;
        }

        /// <summary>
        /// Property isOFF evaluates the status of the indicator to return boolean value.
        /// </summary>
        public bool isOFF
        {
            get => _stanLEDy == LEDState.OFF;
        }

        /// <summary>
        /// Property Clickable can be set so that the indicator can function as a pushbutton. Grey colored, OFF state 
        /// indicator is recommended in this case.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool Clickable
        {
            get { return _clickable; }
            set { _clickable = value; }
        }

        /// <summary>
        /// Property Text shows the desired text string right above the indicator.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Always)]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Bindable(true)]
        public override string Text
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        /// <summary>
        /// Property ShowText enables/disables (hides) text label.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public bool ShowText
        {
            get
            {
                return label1.Visible;
            }
            set
            {
                if (value == true)
                {
                    // 44 and 33 are the designer's MaximumSize and MinimumSize heights. Any other
                    // value would be clamped to that range.
                    Height = 44;
                    label1.Visible = true;
                }
                else
                {
                    Height = 33;
                    label1.Visible = false;
                }
            }
        }

        /// <summary>
        /// Method ToggleLED changes the state (ON/OFF) of the indicator.
        /// </summary>
        public void ToggleLED()
        {
            // This always re-applies the image. SetLEDON and SetLEDOFF only do so when the state
            // actually changes.
            if (_stanLEDy == LEDState.OFF)
            {
                _stanLEDy = LEDState.ON;
            }
            else
            {
                _stanLEDy = LEDState.OFF;
            }
            ustawStanLedy();
        }

        /// <summary>
        /// Method SetLEDON turns the ON state on the indicator.
        /// </summary>
        public void SetLEDON()
        {
            if (_stanLEDy != LEDState.ON)
            {
                _stanLEDy = LEDState.ON;
                ustawStanLedy();
            }
        }
        /// <summary>
        /// Method SetLEDOFF turns the OFF state on the indicator.
        /// </summary>
        public void SetLEDOFF()
        {
            if (_stanLEDy != LEDState.OFF)
            {
                _stanLEDy = LEDState.OFF;
                ustawStanLedy();
            }
        }

        /// <summary>
        /// Method SetLEDbyBool accepts boolean parameter to switch the indicator ON or OFF.
        /// </summary>
        /// <param name="isOn">isOn boolean value.</param>
        public void SetLEDbyBool(bool isOn)
        {
            if (isOn) SetLEDON();
            else SetLEDOFF();
        }


        /// <summary>
        /// Method ustawStanLedy changes the background image of the indicator to the appropriate one.
        /// </summary>
        public void ustawStanLedy()
        {
            switch (_rodzajLEDy)
            {
                case LEDTypes.NO_ACTIVE:
                    // NO_ACTIVE passes the same bitmap for both states, so ON/OFF changes show
                    // nothing.
                    wypelnijLede(Properties.Resources.B_LED_not_avail, Properties.Resources.B_LED_not_avail);
                    break;
                case LEDTypes.RED:
                    wypelnijLede(Properties.Resources.R_LED_OFF, Properties.Resources.R_LED_ON);
                    break;
                case LEDTypes.GREEN:
                    wypelnijLede(Properties.Resources.G_LED_OFF, Properties.Resources.G_LED_ON);
                    break;
                case LEDTypes.BLUE:
                    wypelnijLede(Properties.Resources.B_LED_OFF, Properties.Resources.B_LED_ON);
                    break;
                case LEDTypes.YELLOW:
                    wypelnijLede(Properties.Resources.Y_LED_OFF, Properties.Resources.Y_LED_ON);
                    break;
                case LEDTypes.GRAY:
                    wypelnijLede(Properties.Resources.GRAY_LED_OFF, Properties.Resources.GRAY_LED_ON);
                    break;
                // An undefined enum value leaves the current image as it is.
                default:
                    break;

            }
        }

        /// <summary>
        /// The first bitmap is shown for OFF and the second for every other state.
        /// </summary>
        private void wypelnijLede(System.Drawing.Bitmap bitmapOff, System.Drawing.Bitmap bitmapOn)
        {
            if (_stanLEDy == LEDState.OFF)
            {
                Leda.BackgroundImage = bitmapOff;
            }
            else
            {
                Leda.BackgroundImage = bitmapOn;
            }
        }

        private void LED_Load(object sender, EventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void panel1_Click(object sender, EventArgs e)
        {
            // When Clickable is false the click is still forwarded by MyControl_Click, but the
            // state stays unchanged.
            if (_clickable)
            {
                ToggleLED();
            }
        }

        private void panel1_ForeColorChanged(object sender, EventArgs e)
        {
            label1.ForeColor = this.ForeColor;
        }



        /// <summary>
        /// Method MyControl_Click emulates Click event from inner panel to the exterior. Use this to register the the 
        /// LED indicator in OnClick() methode of your form. Use for LEDs operating as buttons.
        /// </summary>
        /// <param name="obj">obj parameter.</param>
        /// <param name="ea">ea parameter.</param>
        public void MyControl_Click(object obj, EventArgs ea)
        {
            // This raises the LED's own Click for clicks on the inner panel. It fires whether or
            // not Clickable is set.
            base.OnClick(ea);
        }

    }
}
