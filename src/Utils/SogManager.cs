using System;
using System.Collections.Generic;
using System.Linq;

namespace PreciseLog.Utils
{
    public class SogManager
    {
        /// <summary>
        /// Acesses the current window used for moving average.
        /// </summary>
        public int Window
        {
            get { return maWindow; }
            set { maWindow = value; }
        }
        /// <summary>
        /// Default size of window values.
        /// </summary>
        private int maWindow = 60;
        /// <summary>
        /// List of current SOG speed in knots.
        /// </summary>
        private List<double> sogs;
        /// <summary>
        /// Current SOG speed in knots.
        /// </summary>
        private double currSog;
        /// <summary>
        /// Previous SOG speed in knots.
        /// </summary>
        private double prevSog;
        /// <summary>
        /// Constructs the SOG manager.
        /// </summary>
        public SogManager()
        {
            sogs = new List<double>(maWindow);
        }
        /// <summary>
        /// Overloaded constructor, allows setting a different window size.
        /// </summary>
        /// <param log="name">The desired window size for the SOG manager.</param>
        public SogManager(int window)
        {
            this.maWindow = window;

            sogs = new List<double>(this.maWindow);
        }
        /// <summary>
        /// Public available Moving Average (MA) value.
        /// </summary>
        public double MovingAverage
        {
            get
            {
                if (sogs.Count > 0)
                    return sogs.Sum() / sogs.Count;
                return 0;
            }
        }
        /// <summary>
        /// Public available quality (0-1) of the Moving Average (MA) value.
        /// </summary>
        public double MovingAverageQuality
        {
            get
            {
                return EvaluateQuality();
            }
        }
        /// <summary>.
        /// Gets SOG Array.
        /// </summary>
        public List<double> DataArr
        {
            get { return sogs; }
        }
        /// <summary>
        /// Stores a new SOG speed and flattens the values if required.
        /// </summary>
        /// <param log="name">The SOG speed to be stored.</param>
        /// <param log="name">The time difference from the last SOG reading to the current one.</param>
        public void StoreSog(string sogStr, TimeSpan timeDiff)
        {
            // An unparsable value becomes 0 knots. The stored value is in hundredths of a knot, so
            // "01250" gives 12.5.
            Double.TryParse(sogStr, out currSog);
            currSog /= 100; //knots
            // For a gap of 2 to maWindow-1 seconds, the missing readings are filled with the
            // midpoint of the previous and current speeds. A gap larger than the window clears the
            // list instead. A gap of exactly maWindow seconds does neither.
            if (timeDiff.TotalSeconds > 1 && timeDiff.TotalSeconds < maWindow)
            {
                FillWithAverage((int)timeDiff.TotalSeconds, currSog, prevSog);
            }
            else if (timeDiff.TotalSeconds > maWindow) //clear list
            {
                sogs.Clear();
            }

            // The newest value goes at index 0 and the oldest is dropped, which keeps the list at
            // maWindow entries.
            if (sogs.Count >= maWindow) //List is full, last value is discarded
            {
                sogs = sogs.Prepend(currSog).ToList();
                sogs.RemoveAt(sogs.Count - 1);
            }
            else if (sogs.Count == 0)
            {
                // After a clear, or on the first call, the window is seeded with the current speed
                // so the average starts at that value.
                FillWithValue(currSog);
            }
            else
            {
                // The window has grown since the list was filled, so the list takes the new
                // value and grows toward it.
                sogs = sogs.Prepend(currSog).ToList();
            }

            prevSog = currSog;
        }
        /// <summary>
        /// Fills the SOG array with zero.
        /// </summary>
        /// <param log="name">The amount of seconds since the previous SOG value, to fill the array completely.</param>
        public void FillWithZero(int length)
        {
            if (length <= 0 || sogs == null) { return; }

            // This pushes length-1 zeros, one per missing second between readings, and drops the
            // same number of oldest values, so the list size stays unchanged.
            for (int i = 0; i < length - 1; i++)
            {
                sogs = sogs.Prepend(0).ToList();
                sogs.RemoveAt(sogs.Count - 1);
            }
        }
        /// <param log="name">The number of readings to repeat the average SOG value at.</param>
        /// <param log="name">The curren SOG speed in knots.</param>
        /// <param log="name">The previous SOG speed in knots.</param>
        public void FillWithAverage(int length, double currSog, double prevSog)
        {
            if (length <= 0 || sogs == null) { return; }

            // This inserts length-1 midpoint values and drops the same number of oldest ones. For
            // example, a gap of 5 seconds between 10 and 12 knots adds four readings of 11.
            for (int i = 0; i < length - 1; i++)
            {
                sogs = sogs.Prepend((currSog + prevSog) / 2).ToList();
                sogs.RemoveAt(sogs.Count - 1);
            }
        }
        /// <summary>
        /// Fills the array with the current SOG speed.
        /// </summary>
        /// <param log="name">The current SOG speed in knots.</param>
        public void FillWithValue(double value)
        {
            for (int i = 0; i < maWindow; i++)
            {
                sogs.Add(value);
            }
        }
        /// <summary>
        /// Evaluates the share of SOG values lying within 35% of the moving average.
        /// </summary>
        private double EvaluateQuality()
        {
            int count = 0;

            foreach (var item in sogs)
            {
                // Values more than 35% above or below the average are counted as outliers. For
                // example, with an average of 10, anything outside 6.5 to 13.5 counts.
                if (item > MovingAverage + (MovingAverage * 0.35) || item < MovingAverage - (MovingAverage * 0.35))
                {
                    count++;
                }
            }

            // When the list is empty this is 0/0, which gives NaN rather than a value between 0
            // and 1.
            return 1 - (double)count / sogs.Count;
        }
        /// <summary>
        /// Calculates the standard deviation from a given dataset.
        /// </summary>
        /// <param log="name">The dataset of values.</param>
        /// <returns>A double representing the standard deviation of the dataset.</returns>
        private double CalculateStandardDeviation(IEnumerable<double> data)
        {
            List<double> calcList = new List<double>();
            double average = data.Average();

            foreach (var item in data)
            {
                double toCalc = item - average;
                calcList.Add(Math.Pow(toCalc, 2));
            }

            double sum = calcList.Sum();
            // This divides by N, so the result is the population standard deviation. An empty
            // dataset makes Average throw.
            double avg = sum / data.Count();
            return Math.Sqrt(avg);
        }
    }
}
