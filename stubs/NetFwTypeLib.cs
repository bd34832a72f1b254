// Stand-in for NetFwTypeLib, the Windows Firewall COM interop, which needs Windows and which no
// package registry serves. WINDOWS_VERSION.cs names the namespace; nothing calls a member of it.
namespace NetFwTypeLib
{
}
