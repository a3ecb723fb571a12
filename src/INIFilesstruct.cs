/*
 * Builds the full paths of the reference-table INI files, all in an INI subfolder of the
 * executable's startup folder. Init must run before any field is read, because a default struct
 * holds nulls. Being a struct, a copy made before Init keeps those nulls.
 */
using System;

namespace HWork
{
    public struct INIFilesstruct
    {
        public string MainFolder;
        public string Device_Type_Codes;
        public string Manufacture_ID;
        public string[] Variable_Categories;
        public string Engineering_Unit_Codes;
        public string Transfer_Function;
        public string Transfer_Function_Codes;
        public string Physical_Signaling_Codes;
        public string Distibutor_Codes;
        public string Diagnostic_Items;

        public void Init()
        {
            // StartupPath has no trailing separator, so both backslashes are added here. Each name
            // below is then appended directly: a startup folder C:\Tool gives
            // C:\Tool\INI\Manufacture ID.ini.
            this.MainFolder = System.Windows.Forms.Application.StartupPath + "\\INI\\";
            this.Device_Type_Codes = this.MainFolder + "Device Type Codes.ini";
            this.Manufacture_ID = this.MainFolder + "Manufacture ID.ini";
            // Each call allocates a new array. Index 0 to 3 holds the files numbered 1 to 4.
            this.Variable_Categories = new string[4];
            this.Variable_Categories[0] = this.MainFolder + "Variable Categories 1.ini";
            this.Variable_Categories[1] = this.MainFolder + "Variable Categories 2.ini";
            this.Variable_Categories[2] = this.MainFolder + "Variable Categories 3.ini";
            this.Variable_Categories[3] = this.MainFolder + "Variable Categories 4.ini";
            this.Engineering_Unit_Codes = this.MainFolder + "Engineering Unit Codes.ini";
            this.Transfer_Function = this.MainFolder + "Transfer Function.ini";
            this.Transfer_Function_Codes = this.MainFolder + "Transfer Function Codes.ini";
            this.Physical_Signaling_Codes = this.MainFolder + "Physical Signaling Codes.ini";
            this.Distibutor_Codes = this.MainFolder + "Distibutor Codes.ini";
            this.Diagnostic_Items = this.MainFolder + "Diagnostic Items.ini";
        }
    }
}
