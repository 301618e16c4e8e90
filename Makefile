imgAnalisys.exe: src/csharp/analisys.cs
	mcs -r:System.Drawing -out:$@ src/csharp/analisys.cs

test: imgAnalisys.exe
	sh tests/run.sh

.PHONY: test
