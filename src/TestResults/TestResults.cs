/*
 * Holds one flow test run of a meter with its ambient conditions and per-point errors, and tells
 * bound listeners through INotifyPropertyChanged when a scalar value changes. Every property
 * setter compares the new value with its backing field and raises PropertyChanged through
 * OnPropertyChanged only when the value really changes. The lists and MeterType are plain public
 * fields, so replacing them raises no event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Jaltelio.Common.Logic.ProductionOrderCore.TestResults
{
    public class TestResults : INotifyPropertyChanged
    {
        #region private fields

        private int _Serialnr;
        private int _TestRunNr;
        private int _TestBenchNr;
        private DateTime _Date;
        private int _MeterSize;
        private double _AirTempC;
        private double _AirPressure;
        private double _AirHumanity;
        private double _WaterTempC;
        private int _TotalMeters;
        private string _Remark;

        #endregion

        #region public fields

        public event PropertyChangedEventHandler PropertyChanged;

        public int Serialnr
        {
            get => _Serialnr;
            set
            {
                // Guarding with != stops a repeated assignment of the same value from raising a
                // second event. Every setter below follows the same pattern.
                if (value != _Serialnr)
                {
                    _Serialnr = value;
                    // The string passed here must equal the property name exactly, because
                    // listeners match on it. If a property is renamed and this literal is not, its
                    // notifications name a property that no longer exists.
                    OnPropertyChanged("Serialnr");
                }
            }
        }

        public int TestRunNr
        {
            get => _TestRunNr;
            set
            {
                if (value != _TestRunNr)
                {
                    _TestRunNr = value;
                    OnPropertyChanged("TestRunNr");
                }
            }
        }

        public int TestBenchNr
        {
            get => _TestBenchNr;
            set
            {
                if (value != _TestBenchNr)
                {
                    _TestBenchNr = value;
                    OnPropertyChanged("TestBenchNr");
                }
            }
        }

        public DateTime Date
        {
            get => _Date;
            set
            {
                if (value != _Date)
                {
                    _Date = value;
                    OnPropertyChanged("Date");
                }
            }
        }

        public int MeterSize
        {
            get => _MeterSize;
            set
            {
                if (value != _MeterSize)
                {
                    _MeterSize = value;
                    OnPropertyChanged("MeterSize");
                }
            }
        }

        public double AirTempC
        {
            get => _AirTempC;
            set
            {
                // For doubles, NaN != NaN is true, so assigning NaN again raises PropertyChanged
                // each time. By contrast, 0.0 and -0.0 compare equal, so switching between them
                // raises nothing.
                if (value != _AirTempC)
                {
                    _AirTempC = value;
                    OnPropertyChanged("AirTempC");
                }
            }
        }

        public double AirPressure
        {
            get => _AirPressure;
            set
            {
                if (value != _AirPressure)
                {
                    _AirPressure = value;
                    OnPropertyChanged("AirPressure");
                }
            }
        }

        public double AirHumanity
        {
            get => _AirHumanity;
            set
            {
                if (value != _AirHumanity)
                {
                    _AirHumanity = value;
                    OnPropertyChanged("AirHumanity");
                }
            }
        }

        public double WaterTempC
        {
            get => _WaterTempC;
            set
            {
                if (value != _WaterTempC)
                {
                    _WaterTempC = value;
                    OnPropertyChanged("WaterTempC");
                }
            }
        }

        public int TotalMeters
        {
            get => _TotalMeters;
            set
            {
                if (value != _TotalMeters)
                {
                    _TotalMeters = value;
                    OnPropertyChanged("TotalMeters");
                }
            }
        }

        /// <summary>
        /// Details is a field, not a property. Neither assigning it nor changing its items raises
        /// PropertyChanged, and it starts as null.
        /// </summary>
        public List<TestPointDetail> Details;

        public string Remark
        {
            get => _Remark;
            set
            {
                // Strings compare by value here, so assigning an equal string from another
                // instance raises no event, while changing null to an empty string does.
                if (value != _Remark)
                {
                    _Remark = value;
                    OnPropertyChanged("Remark");
                }
            }
        }

        /// <summary>
        /// TestPointsMain, TestPointsChannels and MeterType are also fields that start as null, so
        /// code that reads them must handle a missing list.
        /// </summary>
        public List<TestPoint> TestPointsMain;

        public List<ChnlTestPoint> TestPointsChannels;

        public string MeterType;

        #endregion

        #region protected methods

        /// <summary>
        /// The null-conditional call makes this a no-op when nobody has subscribed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }

    /// <summary>
    /// Holds one error value per test point number.
    /// </summary>
    public class TestPoint
    {
        public int TestPointNr { get; set; }
        public double Error { get; set; }
    }

    /// <summary>
    /// Holds one error per test point and channel, along with its TimeS and VolumenQm values.
    /// </summary>
    public class ChnlTestPoint
    {
        public int TestPointNr { get; set; }
        public int ChanlNr { get; set; }
        public double Error { get; set; }
        public double TimeS { get; set; }
        public double VolumenQm { get; set; }
    }

    /// <summary>
    /// Holds one sample within a test point, pairing the flow values with a free-text Info and a
    /// Scale flag.
    /// </summary>
    public class TestPointDetail
    {
        public double TimeS { get; set; }
        public double FlowTargetQmh { get; set; }
        public double FlowrateQmh { get; set; }
        public double VolumeQm { get; set; }
        public string Info { get; set; }
        public bool Scale { get; set; }
    }
}
