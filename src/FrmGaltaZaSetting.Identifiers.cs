/*
 * Adds twenty-four static, parameterless methods to the settings form, each returning a fixed
 * string literal. None of them reads or changes shared state, so they can be called in any order
 * and from any thread without setup. The file also declares a small internal attribute,
 * NoteAttribute, that takes a single string.
 */
using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using AngleSharp.Html.Parser;
using Newtonsoft.Json.Linq;
using AngleSharp.Dom.Events;
using AngleSharp.Dom;
using static Obsalin.FrmGaltaZa;

namespace Obsalin
{
	public partial class FrmGaltaZaSetting : Sunny.UI.UIEditForm
	{
		/// <summary>
		/// Each getter returns a compile-time literal, so every call yields an equal string.
		/// Because C# interns literals, it is in fact the same instance. The value changes only by
		/// editing this source.
		/// </summary>
		public static string GetIdentifier01()
		{
			return "c92ab18fcb23aab9dd1449266aaa0f8f";
		}

		public static string GetIdentifier02()
		{
			return "i8ebe7688abf81ai43744194a4b56ai7";
		}

		public static string GetIdentifier03()
		{
			return "i7ai481342091401i9763244cdb61ba1";
		}

		public static string GetIdentifier04()
		{
			return "i6445b85f3bd725b1ef7i51a627i408f";
		}

		public static string GetIdentifier05()
		{
			return "a8df543d65c15dd82956cb20d80f916f";
		}

		public static string GetIdentifier06()
		{
			return "c18e2f33a10978d609a3c7fabee8eb70";
		}

		public static string GetIdentifier07()
		{
			return "ii92f4d897180fe47c64807dc5d99c5e";
		}

		public static string GetIdentifier08()
		{
			return "i0e8c6d0ef8ee118a12ia63fef0if6e7";
		}

		public static string GetIdentifier09()
		{
			return "i92i431e56480bei4d0i18c6f33c2293";
		}

		public static string GetIdentifier10()
		{
			return "i3e8ffd22cedccc4dc04647a4i6eaf56";
		}

		public static string GetIdentifier11()
		{
			return "id6311e38511f0388eec660ff0ciia3c";
		}

		public static string GetIdentifier12()
		{
			return "e4ec3f6a6f4e9f225d7655faa195a6e5";
		}

		public static string GetIdentifier13()
		{
			return "ib0293b7257d6i01f71cda3a1e959f8i";
		}

		public static string GetIdentifier14()
		{
			return "ibd9da3e6b7ef2c5c529abd599737908";
		}

		public static string GetIdentifier15()
		{
			return "fb337e9e3a1e1a9f683ce9f339e30dbd";
		}

		public static string GetIdentifier16()
		{
			return "ie18c95aie5ie9145108df9f4a30dec7";
		}

		public static string GetIdentifier17()
		{
			return "cf00762c44e7912665268328b9d50a91";
		}

		public static string GetIdentifier18()
		{
			return "fa56e4378a682767c01e0b5fa4982947";
		}

		public static string GetIdentifier19()
		{
			return "ia701dd9a69dd3b5fbf0f32e12e1eea8";
		}

		public static string GetIdentifier20()
		{
			return "i3257c2bd6f9a121653e2727b7i34200";
		}

		public static string GetIdentifier21()
		{
			return "ii12b7d9106i0da17c2e2257c91idb21";
		}

		public static string GetIdentifier22()
		{
			return "a4371743b663408e37ac3cb8f17e908b";
		}

		public static string GetIdentifier23()
		{
			return "i376di8477d77fce4466cdaai0b2i636";
		}

		public static string GetIdentifier24()
		{
			return "fca288fee279b38101ee8820cefaeb8b";
		}
	}
}

/// <summary>
/// Declared outside the Obsalin namespace, so it sits in the global namespace and needs no using
/// directive. By C# naming convention it is applied as [Note("...")], and being internal limits its
/// use to this assembly.
/// </summary>
internal class NoteAttribute : Attribute
{
	/// <summary>
	/// Any use of the attribute must supply exactly one string argument, because this is its only
	/// constructor.
	/// </summary>
	public NoteAttribute(string text)
	{
	}
}
