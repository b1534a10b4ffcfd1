using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// アセンブリに関する一般情報は以下の属性セットをとおして制御されます。
// アセンブリに関連付けられている情報を変更するには、
// これらの属性値を変更してください。
[assembly: AssemblyTitle("")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("")]
[assembly: AssemblyProduct("")]
[assembly: AssemblyCopyright("")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]

//アセンブリをCOM コンポーネントから参照不可能にします。
//COMからこのアセンブリ中の型にアクセスする場合は、
//その型の ComVisible 属性を TRUE に設定してください。
[assembly: ComVisible(false)]

//このプロジェクトが COM に公開される場合、次の GUID が typelib の ID になります。
[assembly: Guid("d7dfaaca-df1a-4b53-8b10-081dda76274c")]

// アセンブリのバージョン情報は、以下の 4 つの値で構成されています:
//
//      メジャー バージョン
//      マイナー バージョン 
//      ビルド番号
//      Revision
//
[assembly: AssemblyVersion("1.14.0.3")]
[assembly: AssemblyFileVersion("2016.1.0.0")]
