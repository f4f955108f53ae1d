// Stand-in for the SunVote SDK (radio keypads and their base stations). No device is attached:
// every opened base station is online, base stations keep the settings written to them, and key
// presses come only from a caller of PressKey. Events are raised on the calling thread.
using System;
using System.Collections.Generic;
using System.Net;

namespace SunVote
{
    public delegate void BaseOnLineEventHandler(int BaseID, int BaseState);
    public delegate void BaseConfigEventHandler(int BaseID, int BaseChannel, int KeyIDMin, int KeyIDMax, int RFPower);
    public delegate void BasicFeatureEventHandler(int BaseID, int KeyReportMode, int KeyOffTime, int BackLightMode, int BuzzerMode, int CommitMode);
    public delegate void HardwareKeyStatusEventHandler(string BaseTag, int KeyID, int InputStatus, int ChargeStatus, double BatteryVoltage, int RfIntensity);
    public delegate void SignInKeyStatusEventHandler(string BaseTag, int KeyID, int ValueType, string KeyValue);
    public delegate void ChoicesKeyStatusEventHandler(string BaseTag, int KeyID, string KeyValue, double KeyTime);

    public class BaseConnection
    {
        public event BaseOnLineEventHandler BaseOnLine;

        internal readonly Dictionary<int, Station> Bases = new Dictionary<int, Station>();

        /// <summary>
        /// Opens the base station over USB (ip null) or TCP/IP and reports its state through
        /// BaseOnLine: 1 online, -2 when the IP is not an address.
        /// </summary>
        public void Open(int baseId, string ip = null)
        {
            if (ip != null && !IPAddress.TryParse(ip, out _))
            {
                BaseOnLine?.Invoke(baseId, -2);
                return;
            }
            Bases[baseId] = new Station();
            BaseOnLine?.Invoke(baseId, 1);
        }

        public void Close()
        {
            foreach (int baseId in new List<int>(Bases.Keys))
            {
                Bases.Remove(baseId);
                BaseOnLine?.Invoke(baseId, 0);
            }
        }
    }

    /// <summary>
    /// Settings held by an opened base station, as a fresh one has them.
    /// </summary>
    internal class Station
    {
        public int Channel = 1, KeyIDMin = 1, KeyIDMax = 1000, RFPower = 1;
        public int KeyReportMode = 0, KeyOffTime = 10, BackLightMode = 1, BuzzerMode = 1, CommitMode = 0;
    }

    public class BaseManage
    {
        private readonly BaseConnection _connection;
        public event BaseConfigEventHandler BaseConfig;
        public event BasicFeatureEventHandler BasicFeature;

        public BaseManage(BaseConnection connection)
        {
            _connection = connection;
        }

        public void GetConfig(int baseId)
        {
            Station s = _connection.Bases[baseId];
            BaseConfig?.Invoke(baseId, s.Channel, s.KeyIDMin, s.KeyIDMax, s.RFPower);
        }

        public void GetBasicFeature(int baseId)
        {
            Station s = _connection.Bases[baseId];
            BasicFeature?.Invoke(baseId, s.KeyReportMode, s.KeyOffTime, s.BackLightMode, s.BuzzerMode, s.CommitMode);
        }

        public void SetBasicFeature(int baseId, int keyReportMode, int keyOffTime, int backLightMode, int buzzerMode, int commitMode)
        {
            Station s = _connection.Bases[baseId];
            s.KeyReportMode = keyReportMode; s.KeyOffTime = keyOffTime; s.BackLightMode = backLightMode; s.BuzzerMode = buzzerMode; s.CommitMode = commitMode;
        }

        /// <summary>
        /// Sets the radio channels the base listens on; the first becomes its channel.
        /// </summary>
        public void SetMultichannel(int baseId, bool secondary, bool enabled, int channelCount, int channel1, int channel2, int channel3, int channel4)
        {
            _connection.Bases[baseId].Channel = channel1;
        }
    }

    public class HardwareMonitor
    {
        public event HardwareKeyStatusEventHandler KeyStatus;
    }

    public class SignIn
    {
        private readonly BaseConnection _connection;
        private bool _started;
        public event SignInKeyStatusEventHandler KeyStatus;

        public SignIn(BaseConnection connection)
        {
            _connection = connection;
        }

        public void Start() { _started = true; }
        public void Stop() { _started = false; }

        /// <summary>
        /// A keypad press received by an online base; reported only while sign-in runs.
        /// </summary>
        public void PressKey(int baseId, int keyId, int valueType, string keyValue)
        {
            if (_started && _connection.Bases.ContainsKey(baseId))
                KeyStatus?.Invoke(baseId.ToString(), keyId, valueType, keyValue);
        }
    }

    public class Choices
    {
        private readonly BaseConnection _connection;
        private DateTime? _started;
        public event ChoicesKeyStatusEventHandler KeyStatus;

        /// <summary>
        /// Keys accepted during a vote: bit n allows key 'A' + n.
        /// </summary>
        public int Options { get; set; }

        public Choices(BaseConnection connection)
        {
            _connection = connection;
        }

        public void Start() { _started = DateTime.Now; }
        public void Stop() { _started = null; }

        /// <summary>
        /// A keypad press received by an online base; reported while choices run and the key is
        /// allowed by Options, with the seconds since Start.
        /// </summary>
        public void PressKey(int baseId, int keyId, string keyValue)
        {
            if (_started != null && _connection.Bases.ContainsKey(baseId) && (Options & (1 << (keyValue[0] - 'A'))) != 0)
                KeyStatus?.Invoke(baseId.ToString(), keyId, keyValue, (DateTime.Now - _started.Value).TotalSeconds);
        }
    }
}
