@echo off
rem Windows only. Extracts the events of Windows security event log files (.evt/.evtx) to CSV
rem files with LogParser: all the events, and the logon events (4624 success, 4625 failure).
rem %1 : event log file, or pattern such as C:\logs\*.evtx
rem %2 : output folder, created if missing
rem %3 : full path of LogParser.exe
if not exist "%~2" mkdir "%~2"
"%~3" -i:EVT -o:CSV "SELECT * INTO '%~2\security_events.csv' FROM '%~1'"
"%~3" -i:EVT -o:CSV "SELECT TimeGenerated, ComputerName, EventID, SID, Strings INTO '%~2\logon_events.csv' FROM '%~1' WHERE EventID IN (4624; 4625)"
