/*
 * Stand-in for CabinetOp.dll, the cabinet library of DAvE3GUI CompDecomp: Compress packs files into a
 * .cab and DeCompress unpacks one, both through libgcab.
 * Signatures as CompDecomp declares them (default marshalling under Mono): bool is a 4-byte
 * BOOL, strings are UTF-8 char*, string[] is char**, and "ref string" is a char** whose old
 * string this side frees and replaces by a malloc'd one (Mono frees that one after the call).
 */
#include <stdlib.h>
#include <string.h>
#include <libgcab.h>

static void set_message(char **errMessage, const char *text)
{
	if (errMessage == NULL)
		return;
	free(*errMessage);
	*errMessage = strdup(text);
}

static int fail(char **errMessage, GError *error, const char *text)
{
	set_message(errMessage, error != NULL ? error->message : text);
	if (error != NULL)
		g_error_free(error);
	return 0;
}

/* Unpacks every file of the cabinet under destnFolder, keeping the folders stored in the cabinet. */
int DeCompress(const char *cabFullPath, const char *destnFolder, char **errMessage)
{
	GError *error = NULL;
	GFile *cabFile = g_file_new_for_path(cabFullPath);
	GFile *dest = g_file_new_for_path(destnFolder);
	GCabCabinet *cab = gcab_cabinet_new();
	GInputStream *in = G_INPUT_STREAM(g_file_read(cabFile, NULL, &error));
	int ok = in != NULL
		&& gcab_cabinet_load(cab, in, NULL, &error)
		&& gcab_cabinet_extract_simple(cab, dest, NULL, NULL, NULL, &error);
	if (in != NULL)
		g_object_unref(in);
	g_object_unref(cab);
	g_object_unref(dest);
	g_object_unref(cabFile);
	return ok ? 1 : fail(errMessage, error, "Cannot extract the cabinet.");
}

/*
 * Packs numFiles files into cabName (MSZIP). Each file is stored under its path relative to
 * baseFolder, with '\' between folders as cabinets keep them; a file outside baseFolder is an error.
 */
int Compress(int numFiles, const char **files, const char *cabName, const char *baseFolder, char **errMessage)
{
	GError *error = NULL;
	GCabCabinet *cab = gcab_cabinet_new();
	GCabFolder *folder = gcab_folder_new(GCAB_COMPRESSION_MSZIP);
	GFile *base = g_file_new_for_path(baseFolder);
	int ok = 1;
	int i;
	guint nfiles;
	for (i = 0; ok && i < numFiles; i++)
	{
		GFile *file = g_file_new_for_path(files[i]);
		char *name = g_file_get_relative_path(base, file);
		if (name == NULL)
		{
			char *text = g_strdup_printf("%s is not inside %s.", files[i], baseFolder);
			set_message(errMessage, text);
			g_free(text);
			g_object_unref(file);
			g_object_unref(base);
			g_object_unref(folder);
			g_object_unref(cab);
			return 0;
		}
		g_strdelimit(name, "/", '\\');
		/* A file listed twice is packed once. */
		if (gcab_folder_get_file_by_name(folder, name) == NULL)
		{
			GCabFile *cabFile = gcab_file_new_with_file(name, file);
			ok = gcab_folder_add_file(folder, cabFile, FALSE, NULL, &error);
			g_object_unref(cabFile);
		}
		g_free(name);
		g_object_unref(file);
	}
	g_object_unref(base);
	nfiles = gcab_folder_get_nfiles(folder);
	if (ok)
		ok = gcab_cabinet_add_folder(cab, folder, &error);
	g_object_unref(folder);
	if (ok)
	{
		GFile *out = g_file_new_for_path(cabName);
		GOutputStream *stream = G_OUTPUT_STREAM(g_file_replace(out, NULL, FALSE, G_FILE_CREATE_NONE, NULL, &error));
		ok = stream != NULL && gcab_cabinet_write_simple(cab, stream, NULL, NULL, NULL, &error);
		if (stream != NULL)
		{
			ok = g_output_stream_close(stream, NULL, ok ? &error : NULL) && ok;
			g_object_unref(stream);
		}
		g_object_unref(out);
	}
	g_object_unref(cab);
	if (ok)
	{
		/* The caller shows this text after packing, so it reports what was written. */
		char *text = g_strdup_printf("%u files packed into %s.", nfiles, cabName);
		set_message(errMessage, text);
		g_free(text);
	}
	return ok ? 1 : fail(errMessage, error, "Cannot write the cabinet.");
}
