/*
 * Holds one showroom address as eight independent string properties, plus a set of static methods
 * that each return a fixed string literal. The properties are plain auto-implemented get/set pairs
 * with no validation, parsing or cross-checks, so any combination of values, including null, is
 * stored as given. A new instance starts with every property null. The static methods read no
 * property and share no state with instances or with each other, so they can be called in any
 * order without creating an object.
 */
namespace Obsalin
{
    public class IndonetworkShowroomAddress
    {
        /// <summary>
        /// Pincode holds whatever text is assigned, with no format or length check, so leading
        /// zeros or surrounding spaces survive unchanged.
        /// </summary>
        public string Pincode
        {
            get;
            set;
        }

        /// <summary>
        /// addressLine1 and addressLine2 are separate slots, so setting one never clears or fills
        /// the other, and either may be empty or null.
        /// </summary>
        public string addressLine1
        {
            get;
            set;
        }

        public string addressLine2
        {
            get;
            set;
        }

        /// <summary>
        /// locality, city and state are not checked against each other, so a mismatched combination
        /// is stored without complaint.
        /// </summary>
        public string locality
        {
            get;
            set;
        }

        public string city
        {
            get;
            set;
        }

        public string state
        {
            get;
            set;
        }

        /// <summary>
        /// latitude is kept as a string rather than a number, so a value such as "12.97" is never
        /// parsed here. A caller needing arithmetic must convert it and handle text that does not
        /// parse.
        /// </summary>
        public string latitude
        {
            get;
            set;
        }

        /// <summary>
        /// longitude follows the same rule as latitude: text in, text out, with no range check, so
        /// "200" or "abc" is accepted.
        /// </summary>
        public string longitude
        {
            get;
            set;
        }

        /// <summary>
        /// Each static method below takes no arguments and returns one hard-coded literal, so
        /// repeated calls yield equal strings and no call depends on any other.
        /// </summary>
        public static string memd8fma999cfab9887cb0a891676878()
        {
            return "b14c4a11b2a8eb7b45dbe81432dc88b2";
        }

        public static string mf02c28bcd608m4b1am744314dc1bmad()
        {
            return "f348d82a3c453203cceb79f8eb7072ec";
        }

        public static string b4120755e0fd46d4cdb93852ed568b8e()
        {
            return "me53cmaa8472ffd546em7f04d6e2e8cf";
        }

        public static string mc0d7746m27m45a2026a555bd44eb9ae()
        {
            return "d04fcf333aa254f410cccb8d0c31778c";
        }

        public static string m965475c905ab7e85e9460bm3f3463m9()
        {
            return "m4ce691d2875bfaad2f543695fb46351";
        }

        public static string fe6c189735dae5fba735e61954498675()
        {
            return "md20b91em978d5783265b2f6m80m17c1";
        }

        public static string m53m05f61m0f787530f1d333adea7fm3()
        {
            return "ed5818dd5346ccf319cba48c12c17d57";
        }

        public static string m8m3ed7mad36mb787e8c3e17267f798e()
        {
            return "bb611c4dfbb67e3352e067d4e5b4500d";
        }

        public static string medf00fdf434f4572m453eb4d02f80ae()
        {
            return "mmc4amef1e0b4dfm81cec21853b9mf1a";
        }

        public static string b210fac4387b6f2c5bd24e1477f3d7ed()
        {
            return "m5a20c6mcf738e65cbm3mfe73c4e87m7";
        }

        public static string dd3c0a533577a069cbf39987eb986b2e()
        {
            return "d5108f4a0f2b9795d7fae28e0ab96c0b";
        }

        public static string d06a3401c91e6617f39f1f3925515b87()
        {
            return "mfmm86fm6bf977f2b7emmbdm395ac89f";
        }

        public static string ma704f2edd9cb74f8ea1898b74050d28()
        {
            return "dd15f6fcaeab015d8643233f3a425494";
        }

        public static string mc44f06abm7mm68f9ec417c4m0c198c1()
        {
            return "m393b795fefb6c2a2cm0f95cc9f289b6";
        }

        public static string c9a0dd622cdcaa616ba4e958a6b97e39()
        {
            return "be55b0b93214d54db4620341ac7f7cef";
        }

        public static string cc9e1bbeda379c219558075d4d90a850()
        {
            return "m59cf5bfa125b9f329ec794m37c57ma4";
        }

        public static string a4fc61c929db9bac9a18ec8705b6176e()
        {
            return "m86b187dm43dfdcd1m34f14mc54668bm";
        }

        /// <summary>
        /// The return value is a compile-time constant, so changing the literal changes what every
        /// caller receives, and nothing here recomputes it.
        /// </summary>
        public static string mdb57fb20de2d24mm5mf444ffa06d13a()
        {
            return "fb71504294f31e89cbc1ad089c4f839b";
        }

        public static string m790aab5eef8m29725a585556a8c8386()
        {
            return "mf2eeba515m30mem93m27abbmb104f28";
        }

        public static string mbbd4214amdbm130fd8fdb5ce46da1b8()
        {
            return "m089c988d282a04af9m83m2b2mb5fccf";
        }

        public static string memdmm7d1cf4f16084cmm5724ccb8bbf()
        {
            return "m032a414d9a3065ca943f9dea5e4ca7b";
        }

        public static string m1c10987db1e0c8b0m18594ff40macmm()
        {
            return "m92cb190b1d6ba232m63f64m348d8afd";
        }

        public static string a243acf00c847990543c7d02dd9e864c()
        {
            return "fd569aa9422a83eb847fd560cc68b9c6";
        }

        public static string m7mfm1md5fdfa8cf754fb54bffd038m5()
        {
            return "me9d34m77m97e4b0ce2355ed60717741";
        }

        public static string md9e5c1d1849a1d1eead646me91f3cm1()
        {
            return "bb73e499a1616b4f35627dfd980a718f";
        }

        public static string c8e303f686e55a627f6b7e51e9c1855f()
        {
            return "c15f0edae4651799f10294a888892e94";
        }

        public static string ad9762c6fd98eb8b83bb098b49e83c85()
        {
            return "mm09a8cam5ae241ffdbc923aba08de77";
        }

        public static string fee38ceecca821fb16070ebfc98888cd()
        {
            return "df6a7501369bbafe6743e0e32afc95d6";
        }

        public static string mf99mef3961m349aa4e145e642ffe54c()
        {
            return "f929a453c3d120cc55783f71322e87b8";
        }

        public static string m9fdb5ma7535b4428432mf8911fd5fm7()
        {
            return "md1156ee3ac02f468c6m13b00b0356b8";
        }

        public static string a0a533b791e0bb51fb1d725747e20903()
        {
            return "ma634c487a77106135a0dd74b64d55m6";
        }

        public static string d6af776452315e4ba77f4ad92ae78ad6()
        {
            return "mbb7570a62c0m02e3ce143269m2913e3";
        }

        public static string mm6a62f5e6f7cd9dd9edb82a2071e692()
        {
            return "f201794ed77388366cfda4d4f7f48c35";
        }

        /// <summary>
        /// Like the methods above, this one neither reads nor writes instance data and has no
        /// branch that can fail.
        /// </summary>
        public static string ba241456c3cdff01272abab1c19ffcba()
        {
            return "d296c1292b4411fd44031939b5f5caa4";
        }
    }
}
