/*
 * Code / name lists read from the INI reference tables: the units allowed for one variable, the
 * transfer functions of a device, the names of its self-diagnostics bits. Code[i] belongs to
 * Name[i]. Init must run before use, because a default struct holds null lists.
 */
using System;
using System.Collections;

namespace HWork
{
    public struct VarCategoriesstruct
    {
        public ArrayList Code;
        public ArrayList Name;

        public void Init()
        {
            Code = new ArrayList();
            Name = new ArrayList();
        }

        public void Clear()
        {
            Code.Clear();
            Name.Clear();
        }
    }

    public struct TransferFuncstruct
    {
        public ArrayList Code;
        public ArrayList Name;

        public void Init()
        {
            Code = new ArrayList();
            Name = new ArrayList();
        }

        public void Clear()
        {
            Code.Clear();
            Name.Clear();
        }
    }

    public struct DiagItemsstruct
    {
        public ArrayList Code;
        public ArrayList Name;

        public void Init()
        {
            Code = new ArrayList();
            Name = new ArrayList();
        }

        public void Clear()
        {
            Code.Clear();
            Name.Clear();
        }
    }
}
