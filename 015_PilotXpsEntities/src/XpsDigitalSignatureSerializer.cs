/*
 * Turns a list of signatures into UTF-8 JSON bytes with Json.NET, and turns such bytes back into a
 * list; the two methods are inverses.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Newtonsoft.Json;

namespace Pilot.Xps.Entities
{
    public static class XpsDigitalSignatureSerializer
    {
        private class DigitalSignatureBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                return typeof(XpsDigitalSignature);
            }
        }

        public static byte[] Serialize(IList<XpsDigitalSignature> signatures)
        {
            // Default Json.NET settings are used, so no type names are written and each
            // signature's public members become JSON properties.
            var result = JsonConvert.SerializeObject(signatures);
            return Encoding.UTF8.GetBytes(result);
        }

        public static IList<XpsDigitalSignature> Deserialize(byte[] buffer)
        {
            // A null buffer throws ArgumentNullException here.
            var json = Encoding.UTF8.GetString(buffer);
            return JsonConvert.DeserializeObject<IList<XpsDigitalSignature>>(json);
        }
    }
}
