/*
 * Reads one XML file into an eContract, stops if it holds no signed version, then prints each
 * signer, the document number and how many bytes GetDataForNewSign returns. It exits with 2 when
 * the argument count is wrong, 1 on any failure while reading or printing, and 0 on success.
 */
using System;
using System.IO;

namespace LordaLia.FenveTro.Example
{
    /// <summary>
    /// Reads a signed contract document and prints its signers, its number and the size of the
    /// data that the next signer signs.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono LordaLia.FenveTro.Example.exe SIGNED-CONTRACT.xml");
                return 2;
            }
            try
            {
                var contract = Helper.Deserialize<eContract>(File.ReadAllBytes(args[0]));
                // Without a signed version, GetSignerInfo and GetData return null, so this check
                // replaces a null dereference with a readable message.
                if (contract.UzRwcContract == null)
                    throw new InvalidDataException("it holds no signed version");

                foreach (var signer in contract.GetSignerInfo())
                    Console.WriteLine("signer: {0}, {1} ({2}) at {3}", signer.SignerFIO, signer.SignerPost, signer.OrgName, signer.SignatureDT);
                Console.WriteLine("document number: " + contract.GetData().DocNumber);
                Console.WriteLine("bytes for the next signer: " + contract.GetDataForNewSign().Length);
                return 0;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("cannot read {0}: {1}", args[0], e.Message);
                return 1;
            }
        }
    }
}
