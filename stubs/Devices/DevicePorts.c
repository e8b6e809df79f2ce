/* Stand-in for kernel32's CreateFile, as the till's receipt printer and customer display
 * (011 POSPrinter, POSLED) call it to open a port ("COM1", "LPT1"). Mapped in by
 * ClassLibraryOperation.dll.config (dllmap Kernel32.dll). Mono's FileStream takes only handles
 * Mono opened itself, so this asks managed code (StandIn.DevicePort.Open in DevicePorts.dll,
 * beside this library) to open the port's file in the device folder and hands back its handle;
 * -1 (INVALID_HANDLE_VALUE) when it cannot. The mono_* functions are those the running mono
 * exports. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/debug-helpers.h>

intptr_t CreateFile(const char *name, uint32_t access, uint32_t share, int32_t security,
                    uint32_t mode, int32_t flags, void *template_file)
{
    Dl_info self;
    char path[4096];
    char *slash;
    MonoDomain *domain = mono_domain_get();
    MonoAssembly *assembly;
    MonoClass *klass;
    MonoMethod *open;
    MonoObject *exception = NULL, *handle;
    void *args[1];

    /* DevicePorts.dll lies in the folder this library was loaded from. */
    if (!dladdr((void *)CreateFile, &self) || !self.dli_fname)
        return -1;
    snprintf(path, sizeof path, "%s", self.dli_fname);
    slash = strrchr(path, '/');
    snprintf(slash ? slash + 1 : path, sizeof path - (slash ? slash + 1 - path : 0), "DevicePorts.dll");

    assembly = mono_domain_assembly_open(domain, path);
    if (!assembly)
        return -1;
    klass = mono_class_from_name(mono_assembly_get_image(assembly), "StandIn", "DevicePort");
    open = klass ? mono_class_get_method_from_name(klass, "Open", 1) : NULL;
    if (!open)
        return -1;
    args[0] = mono_string_new(domain, name);
    handle = mono_runtime_invoke(open, NULL, args, &exception);
    if (exception || !handle)
        return -1;
    return *(intptr_t *)mono_object_unbox(handle);
}

/* kernel32's CloseHandle, which the till calls on the cash drawer's port after closing the
 * FileStream it wrapped around the handle (and so the handle with it): like Windows for a handle
 * already closed, it closes nothing and answers FALSE. */
int32_t CloseHandle(intptr_t handle)
{
    return 0;
}
