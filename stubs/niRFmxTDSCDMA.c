/*
 * Stand-in for the native TD-SCDMA measurement driver that the wrappers import as niRFmxTDSCDMA.dll,
 * and for the instrument behind it; this machine has neither. It measures no signal: it keeps signals,
 * attributes and results in memory for the life of the process, as shared/stand-in.md describes, and
 * its fetches hand back the numbers that the Analyze calls kept. There is one simulated instrument and
 * the handle is ignored. The state is unguarded: callers run one at a time.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum status
{
    E_SIGNAL_NOT_FOUND = -50001,
    E_SIGNAL_EXISTS = -50002,
    E_ATTRIBUTE_NOT_SET = -50003,
    E_RESULT_NOT_FOUND = -50004,
    E_NO_DATA = -50005,
    E_NOT_DONE = -50006,
    E_NO_TRIGGER = -50007
};

static const char *const kinds[] = {
    "Signal not found", "Signal already exists", "Attribute not set, or set with another type",
    "Result not found", "No data: the result was initiated but never analyzed", "No measurement done",
    "No software edge trigger armed"
};
#define KIND(code) kinds[E_SIGNAL_NOT_FOUND - (code)]

typedef struct attribute
{
    struct attribute *next;
    char *selector;
    int32_t id;
    char type; /* 'd' f64, 'i' i32, 's' string */
    double f64;
    int32_t i32;
    char *str;
} attribute;

typedef struct result
{
    struct result *next;
    char *name;
    double *numbers;
    int32_t count;
    double x0, dx;
} result;

typedef struct signal_config
{
    struct signal_config *next;
    char *name;
    int done;
    result *results;
} signal_config;

static signal_config default_signal = { NULL, "", 0, NULL };
static signal_config *signals = &default_signal;
static attribute *attributes;
static int32_t pending_code;
static char pending_text[512];

static char *copy(const char *text)
{
    size_t size = strlen(text ? text : "") + 1;
    return memcpy(malloc(size), text ? text : "", size);
}

/* Makes code the pending error, with a description of what was wrong; returns code. */
static int32_t fail(int32_t code, const char *format, ...)
{
    va_list args;
    int used = snprintf(pending_text, sizeof pending_text, "%s: ", KIND(code));
    va_start(args, format);
    vsnprintf(pending_text + used, sizeof pending_text - used, format, args);
    va_end(args);
    return pending_code = code;
}

/* The two-call string protocol: the size needed when there is no buffer, else 0 when text fit. */
static int32_t text_out(const char *text, int32_t size, char *buffer)
{
    int32_t needed = (int32_t)strlen(text) + 1;
    if (!buffer || size <= 0)
        return needed;
    snprintf(buffer, size, "%s", text);
    return needed <= size ? 0 : needed;
}

/* The text of selector after key, up to the next '/'; "" when the key is absent. */
static char *field(const char *selector, const char *key, char *out, size_t size)
{
    const char *at = selector ? strstr(selector, key) : NULL;
    size_t length = 0;
    if (at)
    {
        at += strlen(key);
        length = strcspn(at, "/");
        if (length >= size)
            length = size - 1;
        memcpy(out, at, length);
    }
    out[length] = 0;
    return out;
}

static signal_config *named_signal(const char *name)
{
    signal_config *s;
    for (s = signals; s; s = s->next)
        if (!strcmp(s->name, name))
            return s;
    return NULL;
}

/* The signal that selector names, or NULL with the pending error set. */
static signal_config *signal_of(const char *selector)
{
    char name[256];
    signal_config *s = named_signal(field(selector, "signal::", name, sizeof name));
    if (!s)
        fail(E_SIGNAL_NOT_FOUND, "'%s' (selector '%s')", name, selector);
    return s;
}

static void add_signal(const char *name)
{
    signal_config *s = calloc(1, sizeof *s);
    s->name = copy(name);
    s->next = default_signal.next;
    default_signal.next = s;
}

static attribute **find_attribute(const char *selector, int32_t id)
{
    attribute **a = &attributes;
    while (*a && ((*a)->id != id || strcmp((*a)->selector, selector)))
        a = &(*a)->next;
    return a;
}

static void remove_attribute(attribute **a)
{
    attribute *gone = *a;
    *a = gone->next;
    free(gone->selector);
    free(gone->str);
    free(gone);
}

/* The attribute kept for (selector, id), made if new, emptied and given type. */
static attribute *put(const char *selector, int32_t id, char type)
{
    attribute **a = find_attribute(selector, id);
    if (!*a)
    {
        *a = calloc(1, sizeof **a);
        (*a)->selector = copy(selector);
        (*a)->id = id;
    }
    free((*a)->str);
    (*a)->str = NULL;
    (*a)->type = type;
    return *a;
}

/* The attribute of type kept for (selector, id), or NULL with the pending error set. */
static attribute *get(const char *selector, int32_t id, char type)
{
    attribute *a;
    if (!signal_of(selector))
        return NULL;
    a = *find_attribute(selector, id);
    if (!a || a->type != type)
        fail(E_ATTRIBUTE_NOT_SET, "attribute %d of selector '%s'", id, selector);
    return a && a->type == type ? a : NULL;
}

/* Keeps each (id, value) pair that follows as an attribute of selector; format gives each value's
   type, as in attribute.type. */
static int32_t keep(const char *selector, const char *format, ...)
{
    va_list args;
    if (!signal_of(selector))
        return pending_code;
    va_start(args, format);
    for (; *format; format++)
    {
        attribute *a = put(selector, va_arg(args, int), *format);
        if (*format == 'd')
            a->f64 = va_arg(args, double);
        else if (*format == 'i')
            a->i32 = va_arg(args, int);
        else
            a->str = copy(va_arg(args, const char *));
    }
    va_end(args);
    return 0;
}

static int belongs(const attribute *a, const char *signal_name)
{
    char name[256];
    return !strcmp(field(a->selector, "signal::", name, sizeof name), signal_name);
}

static void remove_attributes(const char *signal_name)
{
    attribute **a = &attributes;
    while (*a)
        if (belongs(*a, signal_name))
            remove_attribute(a);
        else
            a = &(*a)->next;
}

static void remove_result(result **r)
{
    result *gone = *r;
    *r = gone->next;
    free(gone->name);
    free(gone->numbers);
    free(gone);
}

int32_t RFmxTDSCDMA_GetAttributeF64(void *handle, const char *selector, int32_t id, double *value)
{
    attribute *a = get(selector, id, 'd');
    if (!a)
        return pending_code;
    *value = a->f64;
    return 0;
}

int32_t RFmxTDSCDMA_GetAttributeI32(void *handle, const char *selector, int32_t id, int32_t *value)
{
    attribute *a = get(selector, id, 'i');
    if (!a)
        return pending_code;
    *value = a->i32;
    return 0;
}

int32_t RFmxTDSCDMA_GetAttributeString(void *handle, const char *selector, int32_t id, int32_t size, char *value)
{
    attribute *a = get(selector, id, 's');
    return a ? text_out(a->str, size, value) : pending_code;
}

int32_t RFmxTDSCDMA_SetAttributeF64(void *handle, const char *selector, int32_t id, double value)
{
    return keep(selector, "d", id, value);
}

int32_t RFmxTDSCDMA_SetAttributeI32(void *handle, const char *selector, int32_t id, int32_t value)
{
    return keep(selector, "i", id, value);
}

int32_t RFmxTDSCDMA_SetAttributeString(void *handle, const char *selector, int32_t id, const char *value)
{
    return keep(selector, "s", id, value);
}

int32_t RFmxTDSCDMA_ResetAttribute(void *handle, const char *selector, int32_t id)
{
    attribute **a;
    if (!signal_of(selector))
        return pending_code;
    a = find_attribute(selector, id);
    if (*a)
        remove_attribute(a);
    return 0;
}

int32_t RFmxTDSCDMA_CreateSignalConfiguration(void *handle, const char *selector)
{
    char name[256];
    if (named_signal(field(selector, "signal::", name, sizeof name)))
        return fail(E_SIGNAL_EXISTS, "'%s'", name);
    add_signal(name);
    return 0;
}

int32_t RFmxTDSCDMA_CloneSignalConfiguration(void *handle, const char *old_name, const char *new_name)
{
    attribute *a;
    if (!named_signal(old_name))
        return fail(E_SIGNAL_NOT_FOUND, "'%s'", old_name);
    if (named_signal(new_name))
        return fail(E_SIGNAL_EXISTS, "'%s'", new_name);
    add_signal(new_name);
    for (a = attributes; a; a = a->next)
        if (belongs(a, old_name))
        {
            char selector[512];
            const char *at = strstr(a->selector, "signal::");
            attribute *clone;
            if (at)
                snprintf(selector, sizeof selector, "%.*ssignal::%s%s", (int)(at - a->selector), a->selector,
                         new_name, at + 8 + strcspn(at + 8, "/"));
            else
                snprintf(selector, sizeof selector, "signal::%s%s%s", new_name, *a->selector ? "/" : "", a->selector);
            clone = put(selector, a->id, a->type);
            clone->f64 = a->f64;
            clone->i32 = a->i32;
            clone->str = a->str ? copy(a->str) : NULL;
        }
    return 0;
}

int32_t RFmxTDSCDMA_DeleteSignalConfiguration(void *handle, const char *name)
{
    signal_config **s = &signals, *gone;
    while (*s && strcmp((*s)->name, name))
        s = &(*s)->next;
    if (!*s)
        return fail(E_SIGNAL_NOT_FOUND, "'%s'", name);
    gone = *s;
    remove_attributes(name);
    while (gone->results)
        remove_result(&gone->results);
    if (gone != &default_signal) /* the default signal always exists */
    {
        *s = gone->next;
        free(gone->name);
        free(gone);
    }
    return 0;
}

int32_t RFmxTDSCDMA_GetError(void *handle, int32_t *code, int32_t size, char *description)
{
    int32_t status = pending_code ? text_out(pending_text, size, description) : 0;
    *code = pending_code;
    if (description && size > 0)
    {
        if (!pending_code)
            *description = 0;
        pending_code = 0;
    }
    return status;
}

int32_t RFmxTDSCDMA_GetErrorString(void *handle, int32_t code, int32_t size, char *description)
{
    char text[128] = "";
    if (code <= E_SIGNAL_NOT_FOUND && code >= E_NO_TRIGGER)
        snprintf(text, sizeof text, "%s", KIND(code));
    else if (code)
        snprintf(text, sizeof text, "Unknown error code %d", (int)code);
    return text_out(text, size, description);
}
