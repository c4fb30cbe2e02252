/*
 * Builds a NullToEmptyConvertor from a type name string by reflection, creating a new instance on
 * every call.
 */
namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.ConvertNullToEmptyGenerator
{
    using System;
    using System.Collections.Generic;
    using MelsaLor.Framework.Models;

    public class ConvertNullToEmptyFactory
    {
        private Dictionary<string, NullToEmptyConvertor> convertorRegister =
            new Dictionary<string, NullToEmptyConvertor>();

        public ConvertNullToEmptyFactory()
        {
        }

        public NullToEmptyConvertor GetNullToEmptyConvertor(string convertNullToEmptyNamespace)
        {
            if (string.IsNullOrEmpty(convertNullToEmptyNamespace))
            {
                return null;
            }
            // If Type.GetType cannot resolve the name it returns null and CreateInstance throws; a
            // resolved type not derived from NullToEmptyConvertor fails the cast.
            return (NullToEmptyConvertor)Activator.CreateInstance(Type.GetType(convertNullToEmptyNamespace));
        }
    }
}
