/*
 * Draws a horizontal sundial when the button is clicked. Latitude and longitude are read from two
 * text boxes, and a longitude correction in minutes is shown. For each whole hour from 7 to 17 the
 * hour-line angle is computed and drawn as a blue line from a fixed centre, with an end dot and
 * two labels. Each click builds a fresh canvas, so nothing from an earlier drawing is kept.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;

namespace hDialWPF
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        public MainWindow()
        {
            InitializeComponent();
            
        }

        private void drawDial_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Background = System.Windows.Media.Brushes.Yellow;
            double h;
    
            // Declare vars
            double lat;
            double lng;
            double g;
            double b,d;

            // Empty or non-numeric text is reported, and nothing is drawn.
            if (!Double.TryParse(this.lat.Text, out lat) || !Double.TryParse(this.lng.Text, out lng))
            {
                System.Windows.MessageBox.Show("Latitude and longitude must be numbers.");
                return;
            }

            // Sine of the latitude, with degrees converted to radians using 3.1416 for pi; at
            // latitude 45 it is about 0.7071, and it scales every hour angle below.
            g = Math.Sin(lat * 2 * 3.1416 / 360);

            // Correction 4 minutes per degree
            d = 4 * lng;
            // Rounded to two decimals, ties to even, and the loop uses this rounded value, so the
            // drawn lines match the displayed correction.
            d = Math.Round(d, 2, MidpointRounding.ToEven);
            corr.Content = Convert.ToString(d);
            corrNote.Content = "Minutes";

            
            // Radius
            int radius;
            radius = 300;

            Canvas canvas1 = new Canvas();
            for (int t = -5; t <= 5; t++)
            {
                // Hours from noon, shifted by the correction: with longitude 15, d is 60 and h is
                // t - 1, so the line labelled 13 gets the noon angle.
                h = (t - d / 60);
                // Horizontal dial formula tan(b) = sin(lat) tan(15 h). At latitude 45 and h = 1,
                // tan 15° is 0.2679; times 0.7071 gives 0.1895, and atan gives about 10.73 degrees
                // once the next line converts from radians. Atan keeps b between -90 and 90.
                b = Math.Atan(g * Math.Tan(15 * h * 2 * 3.1416 / 360));
                b = 360 * b / 6.2832;
                b = Math.Round(b, 3, MidpointRounding.ToEven);

                // if t = 0 then noon hla = b
                if (t == 0)
                {
                    noonName.Content = "Noon hla:";
                    noonHla.Content = Convert.ToString(b);
                }

                Line timeLine = new Line();
                Label labelTime = new Label();
                Label labelHourAngle = new Label();

                timeLine.Stroke = Brushes.Blue;
                timeLine.X1 = 400;
                timeLine.Y1 = 400;
                // Angle 0 points straight up from the centre (400, 400) and positive angles lean
                // right; the int casts truncate toward zero.
                timeLine.X2 = timeLine.X1 + (int)(radius * (Math.Sin(b * 2 * 3.1416 / 360)));
                timeLine.Y2 = timeLine.Y1 - (int)(radius * (Math.Cos(b * 2 * 3.1416 / 360)));
                timeLine.StrokeThickness = 1;

                // t from -5 to 5 labels the hours 7 to 17.
                labelTime.Content = Convert.ToString(t + 12);
                Canvas.SetLeft(labelTime, timeLine.X2 - 10);
                Canvas.SetTop(labelTime, timeLine.Y2 - 25);

                // The angle label sits 20 pixels above the hour label at each line's end.
                labelHourAngle.Content = Convert.ToString(Math.Round(b, 2, MidpointRounding.ToEven));
                Canvas.SetLeft(labelHourAngle, timeLine.X2 - 10);
                Canvas.SetTop(labelHourAngle, timeLine.Y2 - 45);

                // draw the end point of each hour line
                Ellipse myEllipse = new Ellipse();
                myEllipse.Height = 5;
                myEllipse.Width = 5;
                myEllipse.StrokeThickness = 1;
                myEllipse.Stroke = System.Windows.Media.Brushes.Blue;
                Canvas.SetLeft(myEllipse, timeLine.X2);
                Canvas.SetTop(myEllipse, timeLine.Y2);

                canvas1.Children.Add(timeLine);
                canvas1.Children.Add(labelTime);
                canvas1.Children.Add(labelHourAngle);
                canvas1.Children.Add(myEllipse);

            } // end for loop

            //Add extra labels
            Label labelLoc = new Label();
            Canvas.SetLeft(labelLoc, 120);
            Canvas.SetTop(labelLoc, 450);
            labelLoc.Content = this.lat.Text;
            canvas1.Children.Add(labelLoc);

            Label labelLongi = new Label();
            Canvas.SetLeft(labelLongi, 220);
            Canvas.SetTop(labelLongi, 450);
            labelLongi.Content = this.lng.Text;
            canvas1.Children.Add(labelLongi);

            Label labelCopyright = new Label();
            Canvas.SetLeft(labelCopyright, 320);
            Canvas.SetTop(labelCopyright, 450);
            labelCopyright.Content = "horizontal dial: www.dial-maker.example  Feb 7, 2014";
            canvas1.Children.Add(labelCopyright);

            // The dial is drawn behind the inputs and labels, in place of the one before.
            dial.Content = canvas1;
            

         
        }

    } // end MainWindow
}
