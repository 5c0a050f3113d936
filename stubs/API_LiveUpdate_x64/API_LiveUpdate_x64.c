// Stand-in for the host's native library API_LiveUpdate_x64.dll: the seven entry points 003 calls
// through Define_Dll.cs (stdcall, Unicode, BSTRs). It holds none of the maker's values and finds
// no device: the URLs and web credentials, the board name and serial are empty strings, and the
// picture downloads fetch nothing. Every string is allocated with SysAllocString; the marshaller
// frees it with SysFreeString.
#include <windows.h>
#include <oleauto.h>

#define EXPORT __declspec(dllexport)

EXPORT BSTR __stdcall Return_URL(void) { return SysAllocString(L""); }

EXPORT BSTR __stdcall Return_URL_LightUp(void) { return SysAllocString(L""); }

EXPORT void __stdcall Return_WebInfo(BSTR *csUser, BSTR *csPassword)
{
    *csUser = SysAllocString(L"");
    *csPassword = SysAllocString(L"");
}

EXPORT void __stdcall Get_MB_Info_Step1(BSTR *csProductName, BSTR *csSerialNumber)
{
    *csProductName = SysAllocString(L"");
    *csSerialNumber = SysAllocString(L"");
}

EXPORT void __stdcall Get_SPB_Info_Step1(BSTR *csProductName, BSTR *csSerialNumber)
{
    *csProductName = SysAllocString(L"");
    *csSerialNumber = SysAllocString(L"");
}

// A failed download: no address to ask for the picture, and csPath names the file it would be
// saved to, <temp folder>API_LiveUpdate_x64\<csName>.png, where nothing is ever written. The
// callers take the folder of csPath and test whether the file exists.
static BSTR No_Picture(BSTR csName, BSTR *csPath)
{
    WCHAR temp[MAX_PATH + 1];
    UINT n = GetTempPathW(MAX_PATH + 1, temp);
    BSTR path = SysAllocStringLen(NULL, n + SysStringLen(csName) + 32);
    lstrcpyW(path, temp);
    lstrcatW(path, L"API_LiveUpdate_x64\\");
    lstrcatW(path, csName ? csName : L"");
    lstrcatW(path, L".png");
    *csPath = SysAllocString(path);
    SysFreeString(path);
    return SysAllocString(L"");
}

EXPORT BSTR __stdcall Return_DownLoad_ProductPic(BSTR csName, BSTR *csPath) { return No_Picture(csName, csPath); }

EXPORT BSTR __stdcall Return_DownLoad_ProductPic_NB(BSTR csName, BSTR *csPath) { return No_Picture(csName, csPath); }
