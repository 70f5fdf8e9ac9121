// 仮置き (placeholder): issue 10 replaces this file.
namespace Archive {
public class ClsUnZip : ClsArcBase { public ClsUnZip() : base("UNZIP32.DLL", "UnZip") {} }
public class ClsUnRar : ClsArcBase { public ClsUnRar() : base("unrar32.dll", "Unrar") {} }
public class Cls7zip : ClsArcBase { public Cls7zip() : base("7-zip32.dll", "SevenZip") {} }
}
