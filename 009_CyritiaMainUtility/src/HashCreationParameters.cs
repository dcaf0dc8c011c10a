using System;
using System.Data;
using System.Security.Cryptography;

namespace Cyritia.Main.Utility
{
    public class HashCreationParameters
    {
        // Parameters for when using default SHA256 and 50,000 iterations
        private static HashAlgorithmName DEFAULT_HASH_ALGORITHM_NAME = HashAlgorithmName.SHA256;
        /// <summary>
        /// IsUsingNonDefaultParameters compares against these values.
        /// </summary>
        private static int DEFAULT_HASH_ITERATIONS = 50000;

        public HashCreationParameters()
        {        	
            // Every constructor starts from defaults, including a new random salt, so an instance
            // built without a salt never reproduces an earlier hash.
            InitDefault();
        }

        public HashCreationParameters(byte[] salt)
        {
            InitDefault();        	
            Salt = salt;
        }

        public HashCreationParameters(byte[] salt, HashAlgorithmName hashAlgorithmName, int iterations)
        {
            InitDefault();
            Salt = salt;
            Algorithm = hashAlgorithmName;
            Iterations = iterations;
        }

        public HashCreationParameters(DataSet ds)
        {
            InitDefault();
            // An empty DataSet keeps all defaults, including the random salt.
            if (!Util.DataSetEmpty(ds))
            {
                Salt = (byte[])ds.Tables[0].Rows[0]["Salt"];
                // The column holds an OID string, as produced by GetAlgorithmOid, not a friendly
                // name.
                Algorithm = HashAlgorithmName.FromOid((string)ds.Tables[0].Rows[0]["HashAlgorithmName"]);
                Iterations = (int)ds.Tables[0].Rows[0]["HashIterations"];
            }
        }
        public HashCreationParameters(DataRow dr)
		{
            InitDefault();
            if (dr != null)
            {
                Salt = (byte[])dr["Salt"];
                Algorithm = HashAlgorithmName.FromOid((string)dr["HashAlgorithmName"]);
                Iterations = (int)dr["HashIterations"];
            }
		}

        private void InitDefault()
        {
            this.Salt = Encryption.GenerateNewSalt();
            this.Algorithm = DEFAULT_HASH_ALGORITHM_NAME;
            this.Iterations = DEFAULT_HASH_ITERATIONS;
            // 16 bytes gives a 24-character Base64 hash. No constructor sets ByteLength.
            this.ByteLength = 16;
        }
        

        public byte[] Salt { get; private set; }
        public HashAlgorithmName Algorithm { get; private set; }

        public int Iterations { get; private set; }

        public int ByteLength { get; private set; } //Please always remember to check DB's policy of password length.

        public bool IsUsingNonDefaultParameters()
        {
            // Salt and ByteLength are not compared.
            return (this.Algorithm != DEFAULT_HASH_ALGORITHM_NAME || this.Iterations != DEFAULT_HASH_ITERATIONS);
        }

        /// <summary>
        /// The hash algorithm name is translated to a "friendly name" which is then translated into the hash algorithmm OID. We must look up the OID in case the OID
        /// changes someday. This way, the friendly name is always translated into the correct OID even the OID changes.
        /// </summary>
        /// <returns></returns>
        public string GetAlgorithmOid()
        {
            Oid hashAlgorithmOid = Oid.FromFriendlyName(this.Algorithm.Name!, OidGroup.HashAlgorithm);
            return hashAlgorithmOid?.Value ?? throw new InvalidOperationException($"No OID found for {this.Algorithm.Name}");
        }
    }

}
