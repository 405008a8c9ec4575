@echo off
rem $TORVETO_FILE_VERSION$ = [1.0]
rem Client part of the network install: runs once on the installed computer from the image's
rem 00_Scripts folder on the TORVETO share, applies the settings and writes each step to the
rem computer's log on the share as "step=return code", which TORVETO reads back for the status.
call "%~dp0..\..\Konfiguration\Einstellungen.cmd"
for /f "tokens=2 delims==" %%m in ('wmic nic where "NetEnabled=true" get MACAddress /value ^| find "="') do set MAC=%%m
set MAC=%MAC::=-%
set /p PCNAME=<"%NAS_SHARE%\pxelinux.cfg\01-%MAC%"
set LOG=%NAS_SHARE%\logs\%PCNAME%.txt
echo PC-Name auslesen=%errorlevel%>>"%LOG%"
set PCCMD=%NAS_SHARE%\images\isos\Konfiguration\Einstellungen_%PCNAME%.cmd
if exist "%PCCMD%" call "%PCCMD%"
wmic computersystem where name="%COMPUTERNAME%" call rename name="%PCNAME%" >nul
echo PC-Name aendern=%errorlevel%>>"%LOG%"
net user "%STANDARD_USER%" "%STANDARD_PW%" /add >nul
echo Benutzer anlegen=%errorlevel%>>"%LOG%"
if "%ADMIN_AKTIV%"=="1" net user Administrator /active:yes >nul
net use * "%NAS_SHARE%" /persistent:yes >nul
echo Netzwerk zuordnen=%errorlevel%>>"%LOG%"
set ICONS=HKLM\SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\HideDesktopIcons\NewStartPanel
reg add %ICONS% /f /t REG_DWORD /v {20D04FE0-3AEA-1069-A2D8-08002B30309D} /d %ICON_COMPUTER% >nul
reg add %ICONS% /f /t REG_DWORD /v {F02C1A0D-BE21-4350-88B0-7367FC96EF3C} /d %ICON_NETZWERK% >nul
reg add %ICONS% /f /t REG_DWORD /v {645FF040-5081-101B-9F08-00AA002F954E} /d %ICON_PAPIERKORB% >nul
reg add %ICONS% /f /t REG_DWORD /v {5399E694-6CE5-4D6C-8FCE-1D8870FDCBA0} /d %ICON_SYSTEMSTEUERUNG% >nul
reg add %ICONS% /f /t REG_DWORD /v {59031a47-3f72-44a7-89c5-5595fe6b30ee} /d %ICON_BENUTZERDATEIEN% >nul
echo Desktop-Icons setzen=%errorlevel%>>"%LOG%"
if not "%PRODUCT_KEY%"=="" goto aktivieren
echo Windows aktivieren=Leerer Product Key>>"%LOG%"
goto hdguard
:aktivieren
for /f "delims=" %%a in ('cscript //nologo %windir%\system32\slmgr.vbs /ipk %PRODUCT_KEY%') do echo Windows aktivieren=%%a>>"%LOG%"
:hdguard
if not "%HDG_INSTALL%"=="1" goto uefi
msiexec /qn /i "%NAS_SHARE%\images\isos\Konfiguration\%HDG_SETUP64%"
echo HDGUARD installieren=%errorlevel%>>"%LOG%"
:uefi
if not "%UEFI_BOOT%"=="1" goto domain
"%~dp0JaltaRen.exe" %UEFI_SORTSTRING%
echo UEFI-Bootreihenfolge setzen=%errorlevel%>>"%LOG%"
:domain
if "%DOMAIN_NAME%"=="" goto fertig
powershell -Command "Add-Computer -DomainName '%DOMAIN_NAME%' -Credential (New-Object PSCredential('%DOMAIN_USER%', (ConvertTo-SecureString '%DOMAIN_PW%' -AsPlainText -Force)))"
echo Domaenenbeitritt=%errorlevel%>>"%LOG%"
:fertig
shutdown /r /t 10
