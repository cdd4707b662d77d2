/*
 * Defines a property attribute, usable once per property, that carries one flag, Encrypt, set by
 * the constructor and changeable afterwards through its setter; it holds no logic of its own.
 */
using System;

namespace Evolution.API.Design
{
    [AttributeUsage(AttributeTargets.Property, 
    AllowMultiple = false)]

    public class EncryptSetting : System.Attribute
    {
        protected bool pEncrypt = false; 

        public EncryptSetting(bool Encrypt) 
        {
            pEncrypt = Encrypt;
        }

        public bool Encrypt
        {
            get
            {
                return this.pEncrypt;
            }
            set
            {
                this.pEncrypt = value;
            }
        }
    }
}
