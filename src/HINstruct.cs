/*
 * Frame buffers of HART.cs: HIN holds the reply that HDecoding parsed, HOUT the request that
 * HEncoding sends. Init must run before use, because a default struct holds null arrays.
 */
using System;

namespace HWork
{
    /// <summary>
    /// Входной буфер: the fields of one parsed reply.
    /// </summary>
    public struct HINstruct
    {
        public byte FF;          // размер преамбулы
        public byte START;
        public byte[] ADDR;
        public byte ADDRi;
        public byte[] COMMAND;
        public byte COMMANDi;
        public byte KOL;
        public byte[] STATUS;
        public byte[] DATA;
        public byte DATAi;
        public byte KS;

        public void Init()
        {
            FF = 0; START = 0; ADDRi = 0; COMMANDi = 0; KOL = 0; DATAi = 0; KS = 0;
            ADDR = new byte[5];
            COMMAND = new byte[2];
            STATUS = new byte[2];
            DATA = new byte[256];
        }
    }

    /// <summary>
    /// Выходной буфер: the fields of one request.
    /// </summary>
    public struct HOUTstruct
    {
        public byte START;
        public byte[] ADDR;
        public byte ADDRi;
        public byte[] COMMAND;
        public byte COMMANDi;
        public byte KOL;
        public byte[] DATA;
        public byte DATAi;
        public byte KS;

        public void Init()
        {
            START = 0; ADDRi = 0; COMMANDi = 0; KOL = 0; DATAi = 0; KS = 0;
            ADDR = new byte[5];
            COMMAND = new byte[2];
            DATA = new byte[256];
        }
    }
}
