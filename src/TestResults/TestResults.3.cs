using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Jaltelio.Common.Logic.ProductionOrderCore.TestResults
{
    public class TestResults : INotifyPropertyChanged
    {
        public List<TestPointDetail> Details;
        public List<TestPoint> TestPointsMain;
        public List<ChnlTestPoint> TestPointsChannels;
        public string MeterType;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private int _Serialnr;

        public int Serialnr
        {
            get { return _Serialnr; }
            set
            {
                if (value != _Serialnr)
                {
                    _Serialnr = value;
                    OnPropertyChanged("Serialnr");
                }
            }
        }

        private int _TestRunNr;

        public int TestRunNr
        {
            get { return _TestRunNr; }
            set
            {
                if (value != _TestRunNr)
                {
                    _TestRunNr = value;
                    OnPropertyChanged("TestRunNr");
                }
            }
        }

        private int _TestBenchNr;

        public int TestBenchNr
        {
            get { return _TestBenchNr; }
            set
            {
                if (value != _TestBenchNr)
                {
                    _TestBenchNr = value;
                    OnPropertyChanged("TestBenchNr");
                }
            }
        }

        private DateTime _Date;

        public DateTime Date
        {
            get { return _Date; }
            set
            {
                if (value != _Date)
                {
                    _Date = value;
                    OnPropertyChanged("Date");
                }
            }
        }

        private int _MeterSize;

        public int MeterSize
        {
            get { return _MeterSize; }
            set
            {
                if (value != _MeterSize)
                {
                    _MeterSize = value;
                    OnPropertyChanged("MeterSize");
                }
            }
        }

        private double _AirTempC;

        public double AirTempC
        {
            get { return _AirTempC; }
            set
            {
                if (value != _AirTempC)
                {
                    _AirTempC = value;
                    OnPropertyChanged("AirTempC");
                }
            }
        }

        private double _AirPressure;

        public double AirPressure
        {
            get { return _AirPressure; }
            set
            {
                if (value != _AirPressure)
                {
                    _AirPressure = value;
                    OnPropertyChanged("AirPressure");
                }
            }
        }

        private double _AirHumanity;

        public double AirHumanity
        {
            get { return _AirHumanity; }
            set
            {
                if (value != _AirHumanity)
                {
                    _AirHumanity = value;
                    OnPropertyChanged("AirHumanity");
                }
            }
        }

        private double _WaterTempC;

        public double WaterTempC
        {
            get { return _WaterTempC; }
            set
            {
                if (value != _WaterTempC)
                {
                    _WaterTempC = value;
                    OnPropertyChanged("WaterTempC");
                }
            }
        }

        private int _TotalMeters;

        public int TotalMeters
        {
            get { return _TotalMeters; }
            set
            {
                if (value != _TotalMeters)
                {
                    _TotalMeters = value;
                    OnPropertyChanged("TotalMeters");
                }
            }
        }

        private string _Remark;

        public string Remark
        {
            get { return _Remark; }
            set
            {
                if (value != _Remark)
                {
                    _Remark = value;
                    OnPropertyChanged("Remark");
                }
            }
        }

    }

    public class TestPoint
    {
        public int TestPointNr { get; set; }

        public double Error { get; set; }
    }

    public class ChnlTestPoint
    {
        public int TestPointNr { get; set; }

        public int ChanlNr { get; set; }

        public double Error { get; set; }

        public double TimeS { get; set; }

        public double VolumenQm { get; set; }
    }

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
