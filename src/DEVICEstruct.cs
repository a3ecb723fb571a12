/*
 * One found device (MainSetting.DEVICES) and the last read process values (MainSetting.PROCESS).
 * DEVICEstruct.Init must run before use, because a default struct holds null arrays and lists.
 */
using System;
using System.Collections;

namespace HWork
{
    /// <summary>
    /// Alarm limits and file of the diagnostics series; edityes is set once they were given.
    /// </summary>
    public struct DIAGNOSTstruct
    {
        public bool edityes;
        public int min;
        public int max;
        public string file;
    }

    /// <summary>
    /// Sensor information (command 14).
    /// </summary>
    public struct SENSORstruct
    {
        public int serial;
        public byte units;
        public float upper;
        public float lower;
        public float minimum;
    }

    /// <summary>
    /// Output information (command 15).
    /// </summary>
    public struct OUTPUTstruct
    {
        public byte alarm;
        public byte transfer;
        public byte pv_units;
        public float upper;
        public float lower;
        public float damping;
        public byte protect_code;
        public byte distrib_code;
    }

    /// <summary>
    /// Readings of one device in a diagnostics series of several devices, one entry a poll.
    /// </summary>
    public struct PROCESSMULTIstruct
    {
        public bool process_enabled;
        public byte V1_Units;
        public ArrayList Error;
        public ArrayList Date;
        public ArrayList Current;
        public ArrayList Variable1;
    }

    public struct DEVICEstruct
    {
        public byte ADDRkor;            // короткий адрес
        public byte[] ADDRdl;           // длинный адрес
        public string ID;
        public string ADDRkor_ID;       // текст в списке устройств
        public byte[] status;
        public byte[] dev_manufactur6;
        public ushort dev_manufactur;
        public byte[] dev_type6;
        public ushort dev_type;
        public byte[] dev_serial;
        public byte dev_flags;
        public byte dev_verdev;
        public byte dev_interface;
        public byte dev_verpo;
        public byte dev_comver;
        public byte dev_verhart;
        public byte num_preambule;

        public bool tagcomplete;
        public string tag;
        public string descript;
        public byte[] date;
        public bool messagecomplete;
        public string message;
        public bool sensorcomplete;
        public SENSORstruct SENSOR;
        public bool outputcomplete;
        public OUTPUTstruct OUTPUT;
        public int assembly_number;
        public bool diagnostcomplete;

        public DIAGNOSTstruct DIAGNOST;
        public PROCESSMULTIstruct PROCESSMULTI;

        public void Init()
        {
            this = new DEVICEstruct();
            ID = ""; ADDRkor_ID = ""; tag = ""; descript = ""; message = "";
            ADDRdl = new byte[5];
            status = new byte[2];
            dev_manufactur6 = new byte[2];
            dev_type6 = new byte[2];
            dev_serial = new byte[3];
            date = new byte[3];
            DIAGNOST.file = "";
            PROCESSMULTI.Error = new ArrayList();
            PROCESSMULTI.Date = new ArrayList();
            PROCESSMULTI.Current = new ArrayList();
            PROCESSMULTI.Variable1 = new ArrayList();
        }
    }

    /// <summary>
    /// Loop current, percent of range and the four dynamic variables with their units; each
    /// *complete flag tells that the last read of that value succeeded.
    /// </summary>
    public struct PROCESSstruct
    {
        public float Current;
        public bool currentcomplete;
        public float Percent;
        public bool percentcomplete;
        public float Variable1;
        public byte V1_Units;
        public bool v1complete;
        public float Variable2;
        public byte V2_Units;
        public bool v2complete;
        public float Variable3;
        public byte V3_Units;
        public bool v3complete;
        public float Variable4;
        public byte V4_Units;
        public bool v4complete;
    }
}
