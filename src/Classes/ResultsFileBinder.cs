using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Raltanex.Utils.Exceptions;
using Raltanex.WebTools.Common.Types;

namespace Raltanex.WebScamin.Classes
{
    /// <summary>
    /// Lets a results file make only the types a scan is made of; a file that names any other
    /// type is refused as not a results file before that type is made.
    /// </summary>
    public class ResultsFileBinder : SerializationBinder
    {
        private static readonly Type[] RESULT_TYPES =
            { typeof(WebScanResult), typeof(URLScanResult), typeof(List<URLScanResult>), typeof(List<Uri>), typeof(Uri) };
        private readonly string fileName;

        public ResultsFileBinder(string fileName)
        {
            this.fileName = fileName;
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type type = Type.GetType(typeName + ", " + assemblyName);
            if (!RESULT_TYPES.Contains(type))
                throw new NoticeException(string.Format(Properties.Resources.T028, fileName));
            return type;
        }
    }
}
