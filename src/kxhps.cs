/*
 * Holds SSH algorithm identifiers exactly as they are sent during negotiation: key-exchange
 * methods, host-key and signature formats, authenticated ciphers, compression names, and extension
 * and strict key-exchange markers. SSH negotiation compares these names as plain strings, so each
 * constant must match byte for byte.
 */
namespace drabedex
{
    internal static class kxhps
    {
        /// <summary>
        /// Diffie-Hellman exchange over fixed groups; the group number names the modular group and
        /// the suffix names the hash.
        /// </summary>
        public const string umgza = "diffie-hellman-group1-sha1";
        public const string wsovk = "diffie-hellman-group14-sha1";
        public const string bginy = "diffie-hellman-group14-sha256";
        public const string srlgu = "diffie-hellman-group15-sha512";
        public const string epwwb = "diffie-hellman-group16-sha512";
        public const string wfjvi = "diffie-hellman-group17-sha512";
        public const string koizs = "diffie-hellman-group18-sha512";
        /// <summary>
        /// Group-exchange variants, in which the group is requested from the server rather than
        /// fixed in advance.
        /// </summary>
        public const string qrolr = "diffie-hellman-group-exchange-sha1";
        public const string uqjue = "diffie-hellman-group-exchange-sha256";
        /// <summary>
        /// Elliptic-curve Diffie-Hellman names; the last one identifies its curve by object
        /// identifier rather than by a NIST curve name.
        /// </summary>
        public const string qfzrv = "ecdh-sha2-nistp256";
        public const string jjqmk = "ecdh-sha2-nistp384";
        public const string nrzuy = "ecdh-sha2-nistp521";
        public const string bgmgg = "ecdh-sha2-1.3.132.0.10";
        /// <summary>
        /// Two names for the same Curve25519 exchange: an older form with a domain suffix and the
        /// unsuffixed form.
        /// </summary>
        public const string ltcfk = "curve25519-sha256@libssh.org";
        public const string xkaxh = "curve25519-sha256";
        /// <summary>
        /// Public-key and signature names; ssh-rsa, rsa-sha2-256 and rsa-sha2-512 all use RSA keys
        /// but differ in signature hash, and the entries with an @ suffix are vendor-defined names.
        /// </summary>
        public const string msqlm = "ssh-rsa";
        public const string lgerw = "ssh-dss";
        public const string cfzaq = "rsa-sha2-256";
        public const string gzube = "rsa-sha2-512";
        public const string njbql = "ssh-rsa-sha256@ssh.com";
        public const string dyhav = "ssh-rsa-sha384@ssh.com";
        public const string ocrxs = "ssh-rsa-sha512@ssh.com";
        public const string kaxbu = "ssh-ed25519";
        public const string fayhw = "ecdsa-sha2-nistp256";
        public const string xhsty = "ecdsa-sha2-nistp384";
        public const string lcrnr = "ecdsa-sha2-nistp521";
        public const string jcemm = "ecdsa-sha2-1.3.132.0.10";
        /// <summary>
        /// X.509 host-key names, which carry a certificate rather than a bare public key.
        /// </summary>
        public const string ujxmf = "x509v3-ecdsa-sha2-nistp256";
        public const string urczl = "x509v3-ecdsa-sha2-nistp384";
        public const string xvkvr = "x509v3-ecdsa-sha2-nistp521";
        public const string fffco = "x509v3-rsa2048-sha256";
        public const string vdldt = "x509v3-sign-rsa-sha256@ssh.com";
        public const string vycgz = "x509v3-sign-rsa";
        public const string ymxig = "x509v3-sign-dss";
        /// <summary>
        /// Authenticated ciphers with a vendor suffix; they provide integrity themselves, so no
        /// separate MAC applies while one of them is in use.
        /// </summary>
        public const string yjhyl = "aes256-gcm@openssh.com";
        public const string eugjc = "aes128-gcm@openssh.com";
        public const string oswul = "chacha20-poly1305@openssh.com";
        /// <summary>
        /// The zlib compression name and the literal none.
        /// </summary>
        public const string idrdf = "zlib";
        public const string hfjwd = "none";
        /// <summary>
        /// Pseudo-algorithms placed in the key-exchange list only to signal extension-negotiation
        /// support, one for the client side and one for the server side.
        /// </summary>
        public const string lexff = "ext-info-c";
        public const string lemkp = "ext-info-s";
        /// <summary>
        /// Strict key-exchange markers, again one per side, also advertised inside the key-exchange
        /// list.
        /// </summary>
        public const string gjbim = "kex-strict-c-v00@openssh.com";
        public const string izkpu = "kex-strict-s-v00@openssh.com";
    }
}
