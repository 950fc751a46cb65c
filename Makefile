MCS = mcs -sdk:4.8 -r:System.Windows.Forms.dll -r:System.Drawing.dll

all: bin/001_MyNamespace.exe bin/002_MyNamespace.exe

bin/%.exe: %/src/*.cs
	mkdir -p bin
	$(MCS) -t:winexe -out:$@ $^

bin/Tests.exe: tests/Tests.cs all
	$(MCS) -r:Hello=bin/001_MyNamespace.exe -r:Photo=bin/002_MyNamespace.exe -out:$@ $<

test: bin/Tests.exe
	timeout 300 xvfb-run -a mono $<

.PHONY: all test
