using System;
using System.Text;
using Pilot.Xps.Entities;

var signatures = new[] { new XpsDigitalSignature(), new XpsDigitalSignature() };
// Serializes two default-constructed signatures and prints the bytes as UTF-8 text.
var bytes = XpsDigitalSignatureSerializer.Serialize(signatures);
Console.WriteLine(Encoding.UTF8.GetString(bytes));

var read = XpsDigitalSignatureSerializer.Deserialize(bytes);
Console.WriteLine($"Read back: {read.Count}");
