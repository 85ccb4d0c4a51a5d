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
# directory are that folder, as when Burner itself is started there. It gets a fresh home folder:
# Mono keeps its registry and the file dialogs' last folder there, and a last folder that no
# longer exists leaves the dialogs unable to open the tests' files.
test: all
	rm -rf $(BURNER_OUT)/home && mkdir $(BURNER_OUT)/home
	cd $(BURNER_OUT) && HOME=$$PWD/home MONO_IOMAP=all xvfb-run -a mono nunit-console.exe Burner.Tests.dll -noshadow -nologo

.PHONY: all test
