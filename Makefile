REG = bin/registry/LocalMachine/software/microsoft/today/items/htc sense/values.xml

bin/Program.exe: src/Program.cs bin/libcoredll.so
	mcs -out:$@ src/Program.cs

bin/libcoredll.so: stubs/coredll.c
	mkdir -p bin
	gcc -shared -fPIC -o $@ $<

registry: bin/Program.exe
	rm -rf bin/registry
	cp -r stubs/registry bin/

run: registry
	MONO_REGISTRY_PATH=bin/registry mono bin/Program.exe

test: registry
	sed -i 's/>1</>0</' "$(REG)"
	MONO_REGISTRY_PATH=bin/registry mono bin/Program.exe | tee bin/out
	test "$$(grep -cx 'SendMessage(0xffff, 0x1a, 242, 0)' bin/out)" = 2
	grep -q '>1<' "$(REG)"
	@echo "1 passed, 0 failed"

.PHONY: registry run test
