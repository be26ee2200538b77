/*
 * Describes one image record through four settable properties and carries a group of static
 * methods that each return a fixed string literal. The properties have no validation and no
 * defaults beyond the type defaults: url and external_id start as null, while height and id start
 * as 0. The static methods are independent of the properties and of each other, so none needs an
 * instance or a prior call.
 */
namespace Obsalin
{
    public class IndonetworkUserImages
    {
        public string external_id
        {
            get;
            set;
        }

        /// <summary>
        /// height is an int with no lower bound, so zero or a negative value is accepted as is.
        /// </summary>
        public int height
        {
            get;
            set;
        }

        /// <summary>
        /// id is a long while external_id is a string, and the two are stored separately with
        /// nothing keeping them consistent.
        /// </summary>
        public long id
        {
            get;
            set;
        }

        /// <summary>
        /// url is plain text, not a Uri, so a malformed address is stored as given.
        /// </summary>
        public string url
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the same literal on every call, and none of these methods reads id, url or the
        /// other properties.
        /// </summary>
        public static string dbbd394b99c4ebf5be01ad536294eaad()
        {
            return "dd9c23ad8c120afb818cd02a7033bab1";
        }

        public static string d33abb75ef908b5d3a0d507c9950dfff()
        {
            return "a03379d4755ce95d4a02e65aa3b0a5fb";
        }

        public static string dabd37ae326302da7fdce390d4343c44()
        {
            return "e6d8fe936e18981818011a0cf79bd5e9";
        }

        public static string d48d3ffdc01d1ffaa1d6304e212e91bd()
        {
            return "da5edba3de9a8d52788c9dd995ada39a";
        }

        public static string c4d662f49b892bea1376d8fd7c95caac()
        {
            return "eb656d2ece508b4edbf7d003c5981f52";
        }

        public static string a82887cf919424f6381caba458b8cdc7()
        {
            return "d4d0af444b4d7f3d08cf8a48bf88b283";
        }

        public static string c492eb2cdd7bef966f52f69cf4ee5b36()
        {
            return "dd50c655715ed099e3c3d04b6c643e8d";
        }

        public static string dc6ee1b4c40d98cd4131445542824f1b()
        {
            return "d8d6deb2db85d66285a787d6f5355adb";
        }

        public static string e75be8c00490f23102d9b6a31539e17f()
        {
            return "d5dd6d16872709f0fd20edd757decdea";
        }

        public static string d1a041e1699ff8f26f323dba23fdbad1()
        {
            return "dc3af83cddfd79cb97b189dc165a303b";
        }

        public static string f07022dfa0ff8f5ce89b057043bd1d2c()
        {
            return "d95484dda7dde52448926fcd5ac8e4d4";
        }

        public static string d75b56fa4a56c87e2f3f0435e1b64e05()
        {
            return "d3fd7cf34cf195e980b17dc8f35b7e0b";
        }

        public static string f6a39cd135ce2d5bb4b7b3b9f6e383bf()
        {
            return "dbaea12514f5d298dff9dc73182d7a58";
        }

        public static string f79e8b782e0b9addf59c9cf17f857dbf()
        {
            return "dceeab1d54b050d5d0dcc4a2750caf42";
        }

        public static string eef01192ede5fa17f3a86e2381dbe4ee()
        {
            return "fb236c09482982c944f7121eb239c779";
        }

        public static string mbm65e1e87595c54bm2ff98a2caa36e6()
        {
            return "c5609d47b0c4fae095da8e62ff33aeef";
        }

        public static string m538c7bd55644b1m4341a84med56em25()
        {
            return "a876b151e146c0fa1bdf3e0f43b7d016";
        }

        /// <summary>
        /// As with the rest, the result is constant and the call has no side effects.
        /// </summary>
        public static string mdfa2824a82m7ae09d7bbb5807d588e6()
        {
            return "m2378a0ecem6m0ce96603b0a3eddb930";
        }
    }
}
