/*
 * Carries a byte array as event arguments, keeping the caller's array reference.
 */
using System;

namespace BriraZo.Model
{
    public class DataEventModel : EventArgs
    {
        public byte[] Data { get; set; }

        public DataEventModel(byte[] data)
        {
            this.Data = data;
        }
    }
}
