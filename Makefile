# Builds both programs, the device stand-in and the tests; `make test` also runs the tests.
XBUILD = xbuild /nologo /verbosity:minimal
BURNER_OUT = Burner/bin/Debug

all:
	$(XBUILD) Burner/Burner.csproj
	$(XBUILD) RegHRCC/RegHRCC.csproj
	gcc -Wall -shared -fPIC -o $(BURNER_OUT)/libhiddevice.so stubs/hiddevice.c -lpthread
	$(XBUILD) tests/Burner.Tests.csproj
	cp /usr/lib/nunit/nunit-console.exe /usr/lib/nunit/nunit-console.exe.config $(BURNER_OUT)/

# The runner is started from Burner's output folder, so Application.StartupPath and the working
# directory are that folder, as when Burner itself is started there.
test: all
	cd $(BURNER_OUT) && MONO_IOMAP=all xvfb-run -a mono nunit-console.exe Burner.Tests.dll -noshadow -nologo

.PHONY: all test
