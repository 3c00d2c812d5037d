/*
 * Holds compile-time string constants for the resource base name, the fully qualified names of the
 * related design and formula builder assemblies, and this assembly's name, product and
 * description. Most names are built by joining the private prefix with a suffix, so they all share
 * one prefix.
 */
using System.Collections;using Infragistics.Shared;using Infragistics.Win;namespace Infragistics.Win.UltraWinGrid {using System;using System.ComponentModel;using System.Drawing;using System.Windows.Forms;using System.IO;using System.Data;using System.Diagnostics;using System.Runtime.InteropServices;using System.Text;using Infragistics.Win.UltraWinGrid.CalcManager;using Infragistics.Win.DataFilter;using Infragistics.Win.DataGrouping;using Infragistics.Shared.Serialization;internal class  AssemblyRef {public const  string  BaseResourceName = "Infragistics.Win.UltraWinGrid.strings";private const  string  AssemblyPrefix = "Pelvalio";public const  string  Design = AssemblyPrefix + ".Win.v9.1.Design, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";public const  string  FormulaBuilderDesign = AssemblyPrefix + ".Win.UltraWinCalcManager.v9.1.FormulaBuilder, Version=9.1.20091.2085, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";internal const  string  BinderAssemblyName = "Pelvalio.Win.UltraWinGrid.v9.1";internal const  string  AssemblyName = AssemblyPrefix + ".Win.UltraWinGrid.v9.1"; internal const  string  AssemblyProduct = AssemblyPrefix + ".Win.UltraWinGrid";internal const  string  AssemblyDescriptionBase = "Infragistics UltraGrid control class library";internal const  string  Configuration = "Release"; 

/// <summary>
/// As a const, its value is copied into the code that uses it, so a change takes effect only after
/// that code is recompiled.
/// </summary>
internal const  string  ProductTitleSuffix = ""; 

/// <summary>
/// Holds two prefixes, the fixed namespace root first and the private prefix second. It is static
/// readonly rather than const because arrays cannot be const, so it is built once when the type
/// initializes.
/// </summary>
internal static readonly  string [] AllowedAssemblyPrefixes = new string[] { "Infragistics", AssemblyRef.AssemblyPrefix };}}
