/*
 * Defines named groups of TLS cipher suites as compile-time constants, each built by OR-ing
 * members of the TlsCipherSuite enum so that one value stands for many suites at once. The groups
 * are cut along different lines: by key exchange and authentication (RSA, DSS, ECDSA, elliptic
 * curve, Diffie-Hellman), by bulk cipher (AES, AES-GCM, 3DES, ChaCha20), by MAC hash (SHA-1 versus
 * SHA-256/384) and by export grade. Because of this they overlap heavily and combine with bitwise
 * operators: | for a union, & for an intersection, & ~ to strip a group. No group holds state or
 * calls anything, and every value is fixed when the assembly is built. Several groups are exact
 * unions or differences of others, as traced below, so a suite added to or moved between groups
 * should keep those relations in step.
 */
namespace HttpLib
{
    /// <summary>
    /// The class is static and, having no access modifier, internal, so only this assembly can read
    /// these constants. C# copies const values into each use site at compile time, so a change here
    /// takes effect only where the using code is rebuilt, which within one assembly happens
    /// together. Membership in a set is tested by masking, for example (set &amp; suite) == suite.
    /// OR is commutative and idempotent, so the order of the entries carries no priority and a
    /// repeated entry changes nothing.
    /// </summary>
    static class CipherSuiteSets
    {
        /// <summary>
        /// Holds the AES suites for RSA, DHE_RSA, ECDHE_RSA and ECDHE_ECDSA, in CBC and GCM forms,
        /// with SHA-1, SHA-256 and SHA-384 MACs, but no ChaCha20 suite. Traced entry by entry, it
        /// equals Aes with two groups removed: the six DHE_DSS entries, which are exactly the AES
        /// members of AllDss, and the four DH_anon AES entries. That gives 34 − 6 − 4 = 24 suites.
        /// Masking it with &amp; ~Sha1Mac drops its eight CBC-with-SHA-1 entries and leaves 16, and
        /// every one of those is also in StrongSha2.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite RecommendedAes = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;
        /// <summary>
        /// Holds only suites whose names end in SHA256 or SHA384, 23 in all, made of three parts.
        /// The first is the ten AES-CBC suites with SHA-256/384 from Aes, leaving out DH_anon. The
        /// second is all ten of AesGcm, and the third is all three of ChaCha20. So it shares no
        /// member with Sha1Mac, and unlike RecommendedAes it includes DHE_DSS suites. Neither
        /// DH_anon SHA256 suite appears, so StrongSha2 &amp; AllDiffieHellman yields nine entries,
        /// all of them DHE_RSA or DHE_DSS.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite StrongSha2 = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// Holds 14 suites, each using an MD5 MAC, single DES, or an export-grade cipher; it has no
        /// 3DES, AES or ChaCha20 entry. Checked entry by entry, it is exactly Md5OrDes | Export40 |
        /// Export56. Md5OrDes gives 8 and the two export sets give 8, but the two MD5 export suites
        /// are in both, so they count once: 8 + 8 − 2 = 14. Adding a suite to one of those three
        /// sets without adding it here breaks that equality. It shares nothing with TripleDes, so X
        /// &amp; ~Weak still keeps any 3DES suites that X holds.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Weak = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
        /// <summary>
        /// Holds twelve suites. Nine are the plain-RSA key-exchange suites that use RC4, RC2, DES
        /// or 3DES, which are exactly the first nine entries of AllRsa. The other three are the
        /// DH_anon suites that use RC4, DES or 3DES. It holds no AES suite, and its only overlap
        /// with TripleDes is the RSA and DH_anon 3DES entries. Compared with Weak, it adds
        /// RSA_WITH_RC4_128_SHA and those two 3DES suites, and it omits Weak's five DHE_DSS and
        /// DHE_RSA entries: 14 − 5 + 3 = 12.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite LegacyRsaAndAnonymous = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
        /// <summary>
        /// Holds 34 suites that use RSA for key exchange or authentication: 15 plain RSA, 10
        /// DHE_RSA and 9 ECDHE_RSA, ranging from export grades to GCM and ChaCha20. It shares no
        /// member with AllDss or AllEcdsa, which hold only DHE_DSS and ECDHE_ECDSA names, and it
        /// holds no DH_anon suite. Its ten DHE_RSA entries are exactly AllRsa &amp;
        /// AllDiffieHellman. Its nine ECDHE_RSA entries are exactly AllEllipticCurve &amp;
        /// ~AllEcdsa. A new DHE_RSA or ECDHE_RSA suite therefore has to go into both lists to keep
        /// those intersections whole.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AllRsa = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;

        /// <summary>
        /// Holds twelve suites, all with DHE_DSS key exchange. They cover export DES40 and
        /// EXPORT1024 forms, DES, 3DES, RC4, AES-CBC with SHA-1 and SHA-256, and AES-GCM. Every
        /// entry is also in AllDiffieHellman, so AllDiffieHellman &amp; ~AllDss leaves only the
        /// DHE_RSA and DH_anon suites. Its six AES entries are exactly what separates Aes from
        /// RecommendedAes apart from the DH_anon ones. Its three export entries split one into
        /// Export40 and two into Export56.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AllDss = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;
        /// <summary>
        /// Holds 29 suites with finite-field Diffie-Hellman key exchange: all twelve of AllDss, the
        /// ten DHE_RSA suites that also sit in AllRsa, and seven DH_anon suites (RC4, DES, 3DES and
        /// four AES-CBC), giving 12 + 10 + 7 = 29. It contains no ECDHE suite, so it has no member
        /// in common with AllEllipticCurve. The seven DH_anon entries belong to none of AllRsa,
        /// AllDss or AllEcdsa. Stripping those three sets from a mask therefore leaves them in
        /// place, while masking with &amp; ~AllDiffieHellman removes them.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AllDiffieHellman = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
        /// <summary>
        /// Holds nine ECDHE_ECDSA suites: four AES-CBC (SHA-1, SHA-256 and SHA-384 forms), 3DES,
        /// RC4, two AES-GCM and ChaCha20. Every one is also in AllEllipticCurve, which is this set
        /// plus the matching nine ECDHE_RSA suites. Sha1Mac &amp; AllEcdsa gives four of them: the
        /// two AES-CBC SHA suites, 3DES and RC4.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AllEcdsa = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// Holds 18 ECDHE suites, nine with RSA authentication and nine with ECDSA, the two halves
        /// matching cipher for cipher. AllEllipticCurve &amp; ~AllEcdsa gives the ECDHE_RSA half,
        /// and every member of that half is also in AllRsa. It has no overlap with
        /// AllDiffieHellman. So AllEllipticCurve | AllDiffieHellman covers every DHE, ECDHE and
        /// DH_anon suite named in this class, 18 + 29 = 47 suites.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AllEllipticCurve = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// Holds the six 3DES-EDE suites, one for each key exchange in the class: RSA, DHE_DSS,
        /// DHE_RSA, ECDHE_RSA, ECDHE_ECDSA and DH_anon. All six use a SHA-1 MAC and are in Sha1Mac.
        /// None is in Weak or Md5OrDes, so masking with &amp; ~Weak keeps them, and a separate
        /// &amp; ~TripleDes (or &amp; ~Sha1Mac) drops them. LegacyRsaAndAnonymous holds two of
        /// them.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite TripleDes = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;
        /// <summary>
        /// Holds 34 AES suites, in CBC and GCM forms, covering all six key exchanges used in this
        /// class. That includes the DHE_DSS and DH_anon forms that RecommendedAes leaves out. It
        /// contains all of AesGcm and all of RecommendedAes but no ChaCha20 suite. Aes &amp;
        /// Sha1Mac gives the 12 AES-CBC suites with SHA-1, two each for RSA, DHE_DSS, DHE_RSA,
        /// ECDHE_RSA, ECDHE_ECDSA and DH_anon. The four DH_anon entries are the only ones here that
        /// appear in none of AllRsa, AllDss or AllEcdsa.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Aes = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
        /// <summary>
        /// Holds the ten AES-GCM suites, a 128-bit and a 256-bit form each for RSA, DHE_RSA,
        /// DHE_DSS, ECDHE_ECDSA and ECDHE_RSA; no DH_anon GCM suite is named anywhere in the class.
        /// Throughout, the 128-bit forms pair with SHA256 and the 256-bit forms with SHA384. Every
        /// entry is in both Aes and StrongSha2. AesGcm | ChaCha20 gives 13 suites, which is
        /// StrongSha2 minus its ten AES-CBC entries.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite AesGcm = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;
        /// <summary>
        /// Holds the three ChaCha20-Poly1305 suites, for ECDHE_RSA, ECDHE_ECDSA and DHE_RSA. All
        /// three are in StrongSha2, but none is in Aes, AesGcm or RecommendedAes, so a mask built
        /// only from the AES sets never contains them. The ECDHE_RSA and DHE_RSA forms also appear
        /// in AllRsa, and the ECDSA form in AllEcdsa. Both ECDHE forms are in AllEllipticCurve, and
        /// the DHE_RSA form is in AllDiffieHellman.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite ChaCha20 = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
        /// <summary>
        /// Holds nine export-grade suites: the four of Export40, the four of Export56, and
        /// DHE_RSA_EXPORT_WITH_DES40_CBC_SHA, which is in neither. So Export &amp; ~Export40 &amp;
        /// ~Export56 leaves just that one suite. Key exchange is RSA for five of the nine, DHE_DSS
        /// for three and DHE_RSA for one. Seven of the nine use a SHA-1 MAC and are also in
        /// Sha1Mac; the two RSA MD5 forms are the other two.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;
        /// <summary>
        /// Holds 33 suites whose names end in _SHA, which in TLS naming means an HMAC-SHA1 record
        /// MAC. The MD5 suites and every SHA256 or SHA384 suite are absent. It includes all of
        /// TripleDes, every AES-CBC suite with SHA-1, the RC4 SHA forms, and the SHA-based export
        /// and DES suites. Ten of those export and DES suites are also in Weak. It shares no member
        /// with StrongSha2, AesGcm or ChaCha20, so X &amp; ~Sha1Mac keeps only MD5 and SHA-2
        /// entries of X.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Sha1Mac = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
        /// <summary>
        /// Holds four 40-bit export suites: RSA with RC4, RC2 and DES40, and DHE_DSS with DES40.
        /// The two RSA RC4 and RC2 forms use MD5 and so are also in Md5OrDes. The other two use
        /// SHA-1 and are in Sha1Mac. All four are in Weak and Export, and none is shared with
        /// Export56.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export40 = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA;

        /// <summary>
        /// Holds four EXPORT1024 suites with 56-bit DES or RC4, for RSA and DHE_DSS key exchange.
        /// All four use SHA-1, so they are in Sha1Mac, and none is in Md5OrDes. Together with
        /// Export40 they form the eight export entries of Weak. Together with Export40 and the one
        /// DHE_RSA export suite they form Export.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Export56 = Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA;
        /// <summary>
        /// Holds eight suites. Four have an MD5 MAC: two RSA export forms, RSA RC4_128 and DH_anon
        /// RC4_128. The other four are non-export single-DES suites, for RSA, DHE_DSS, DHE_RSA and
        /// DH_anon. Every entry is in Weak. The DES40 and EXPORT1024 DES suites are not included,
        /// so this is narrower than every suite named with DES. Md5OrDes &amp; Export40 gives the
        /// two MD5 export suites, and Md5OrDes &amp; Export56 is empty.
        /// </summary>
        public const Rebex.Net.TlsCipherSuite Md5OrDes = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 |
                                                       Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 |
                                                       Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
    }
}
