#!/bin/bash
# Builds once, then runs the program on made-up machines and compares what it prints.
cd "$(dirname "$0")" && dotnet build -nologo -v q || exit 1
passed=0 failed=0
check() { # expected output, machine file
  out=$(WMI_DATA=$2 dotnet run --no-build)
  if [ "$out" = "$1" ]; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL $2: got '$out', expected '$1'"; fi
}
check PF0ABC12_BFEBFBFF000906EA stubs/machine.txt
printf 'Win32_BaseBoard.SerialNumber\nWin32_Processor.ProcessorId=BFEBFBFF000906EA\n' > obj/null-serial.txt
check _BFEBFBFF000906EA obj/null-serial.txt
echo "$passed passed, $failed failed"
[ $failed = 0 ]
