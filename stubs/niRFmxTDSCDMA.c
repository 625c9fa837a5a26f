/*
 * Stand-in for the native TD-SCDMA measurement driver that the wrappers import as niRFmxTDSCDMA.dll,
 * and for the instrument behind it; this machine has neither. It measures no signal: it keeps signals,
 * attributes and results in memory for the life of the process, and its fetches hand back the numbers
 * that the Analyze calls kept. There is one simulated instrument and the handle is ignored. The state
 * is unguarded: callers run one at a time.
 */
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* The id under which the configuration calls keep each of their arguments: one id per meaning. */
enum attribute_id
{
    ID_CENTER_FREQUENCY = 0x1001,
    ID_CHANNEL_NUMBER = 0x1002,
    ID_REFERENCE_LEVEL = 0x1003,
    ID_REFERENCE_LEVEL_UNITS = 0x1004,
    ID_EXTERNAL_ATTENUATION = 0x1005,
    ID_CHANNEL_CONFIGURATION_MODE = 0x1006,
    ID_NUMBER_OF_CHANNELS = 0x1007,
    ID_SLOT_INDEX = 0x1008,
    ID_CHANNEL_TYPE = 0x1009,
    ID_SLOT_FORMAT = 0x100A,
    ID_MODULATION_TYPE = 0x100B,
    ID_CHANNELIZATION_CODE = 0x100C,
    ID_UPLINK_SCRAMBLING_CODE = 0x100D,
    ID_MIDAMBLE_AUTO_DETECTION_MODE = 0x100E,
    ID_MIDAMBLE_CODE = 0x100F,
    ID_MIDAMBLE_SHIFT = 0x1010,
    ID_MAXIMUM_NUMBER_OF_USERS = 0x1011,
    ID_PILOT_CODE = 0x1012,

    ID_TRIGGER_TYPE = 0x2001, /* a trigger_type */
    ID_TRIGGER_DELAY = 0x2002,
    ID_TRIGGER_ENABLED = 0x2003,
    ID_DIGITAL_EDGE_TRIGGER_SOURCE = 0x2004,
    ID_DIGITAL_EDGE_TRIGGER_EDGE = 0x2005,
    ID_IQ_POWER_EDGE_TRIGGER_SOURCE = 0x2006,
    ID_IQ_POWER_EDGE_TRIGGER_SLOPE = 0x2007,
    ID_IQ_POWER_EDGE_TRIGGER_LEVEL = 0x2008,
    ID_TRIGGER_MINIMUM_QUIET_TIME_MODE = 0x2009,
    ID_TRIGGER_MINIMUM_QUIET_TIME_DURATION = 0x200A,
    ID_IQ_POWER_EDGE_TRIGGER_LEVEL_TYPE = 0x200B,

    ID_MEASUREMENTS = 0x3001,
    ID_ALL_TRACES_ENABLED = 0x3002,

    /* A measurement's setting is kept under the measurement's id plus the setting's. */
    ID_MODACC = 0x4000,
    ID_CDA = 0x5000,
    ID_PVT = 0x6000,
    ID_SLOT_POWER = 0x7000,
    ID_ACP = 0x8000,
    ID_OBW = 0x9000,
    ID_SEM = 0xA000,
    ID_CHP = 0xB000,
    ID_AVERAGING_ENABLED = 1,
    ID_AVERAGING_COUNT = 2,
    ID_AVERAGING_TYPE = 3,
    ID_MEASUREMENT_METHOD = 4,
    ID_RBW_AUTO = 5,
    ID_RBW = 6,
    ID_RBW_FILTER_TYPE = 7,
    ID_SWEEP_TIME_AUTO = 8,
    ID_SWEEP_TIME_INTERVAL = 9,
    ID_SYNCHRONIZATION_MODE = 10,
    ID_MEASUREMENT_OFFSET = 11,
    ID_MEASUREMENT_LENGTH = 12,
    ID_SLOT_TYPE = 13,
    ID_SPREADING_FACTOR = 14,
    ID_MEASUREMENT_CHANNELIZATION_CODE = 15,
    ID_POWER_UNIT = 16,
    ID_NOISE_COMPENSATION_ENABLED = 17,
    ID_NUMBER_OF_OFFSETS = 18
};

enum trigger_type
{
    TRIGGER_NONE,
    TRIGGER_DIGITAL_EDGE,
    TRIGGER_IQ_POWER_EDGE,
    TRIGGER_SOFTWARE_EDGE
};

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

#define TEXT(text) ((text) ? (text) : "")

static char *copy(const char *text)
{
    size_t size = strlen(TEXT(text)) + 1;
    return memcpy(malloc(size), TEXT(text), size);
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
    while (*a && ((*a)->id != id || strcmp((*a)->selector, TEXT(selector))))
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
    if (a && a->type == type)
        return a;
    fail(E_ATTRIBUTE_NOT_SET, "attribute %d of selector '%s'", id, selector);
    return NULL;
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

static result **find_result(signal_config *s, const char *name)
{
    result **r = &s->results;
    while (*r && strcmp((*r)->name, TEXT(name)))
        r = &(*r)->next;
    return r;
}

/* The result of s named name, made with no numbers if new. */
static result *make_result(signal_config *s, const char *name)
{
    result **r = find_result(s, name);
    if (!*r)
    {
        *r = calloc(1, sizeof **r);
        (*r)->name = copy(name);
    }
    return *r;
}

static void remove_result(result **r)
{
    result *gone = *r;
    *r = gone->next;
    free(gone->name);
    free(gone->numbers);
    free(gone);
}

static void remove_results(signal_config *s)
{
    while (s->results)
        remove_result(&s->results);
}

/* Keeps count numbers in the result of selector's signal named result_name, replacing its numbers
   when reset is set, else appending to them; the measurement is then done. */
static int32_t analyze(const char *selector, const char *result_name, double x0, double dx, const float *data,
                       int32_t count, int32_t reset)
{
    signal_config *s = signal_of(selector);
    result *r;
    int32_t i;
    if (!s)
        return pending_code;
    r = make_result(s, result_name);
    if (reset)
        r->count = 0;
    r->numbers = realloc(r->numbers, (r->count + count + 1) * sizeof *r->numbers);
    for (i = 0; i < count; i++)
        r->numbers[r->count + i] = data[i];
    r->count += count;
    r->x0 = x0;
    r->dx = dx;
    s->done = 1;
    return 0;
}

/* The result that selector names, with numbers, or NULL with the pending error set. */
static result *fetched(const char *selector)
{
    signal_config *s = signal_of(selector);
    char name[256];
    result *r;
    if (!s)
        return NULL;
    r = *find_result(s, field(selector, "result::", name, sizeof name));
    if (!r)
        fail(E_RESULT_NOT_FOUND, "'%s' (selector '%s')", name, selector);
    else if (!r->count)
        fail(E_NO_DATA, "result '%s' (selector '%s')", name, selector);
    return r && r->count ? r : NULL;
}

/* Number k of a result, counting round its numbers. */
#define V(r, k) ((r)->numbers[(k) % (r)->count])

/* A fetch of single values: output k, a double * ('d') or an int32_t * ('i') in format, gets V(k). */
static int32_t fetch_values(const char *selector, const char *format, ...)
{
    result *r = fetched(selector);
    va_list args;
    int32_t k;
    if (!r)
        return pending_code;
    va_start(args, format);
    for (k = 0; format[k]; k++)
        if (format[k] == 'd')
            *va_arg(args, double *) = V(r, k);
        else
            *va_arg(args, int32_t *) = (int32_t)V(r, k);
    va_end(args);
    return 0;
}

/* A fetch of arrays. Each output in format is an array of double ('d'), float ('f'), int32_t ('i') or
   ComplexSingle ('c', two numbers an element); an element of all the outputs takes width numbers, and
   output j's element i starts at number start + i * width + the numbers of the outputs before j. At
   most arraySize elements, and no more than there are, go into each buffer that is not NULL. x0 and
   dx, where given, get those of the Analyze call. */
static int32_t fetch_arrays(const char *selector, int32_t start, double *x0, double *dx, int32_t arraySize,
                            int32_t *actualArraySize, const char *format, ...)
{
    result *r = fetched(selector);
    va_list args;
    int32_t width = 0, offset = 0, i;
    const char *output;
    if (!r)
        return pending_code;
    for (output = format; *output; output++)
        width += *output == 'c' ? 2 : 1;
    *actualArraySize = r->count / width;
    if (arraySize > *actualArraySize)
        arraySize = *actualArraySize;
    if (x0)
        *x0 = r->x0;
    if (dx)
        *dx = r->dx;
    va_start(args, format);
    for (output = format; *output; offset += *output++ == 'c' ? 2 : 1)
    {
        void *buffer = va_arg(args, void *);
        for (i = 0; buffer && i < arraySize; i++)
        {
            int32_t k = start + i * width + offset;
            if (*output == 'd')
                ((double *)buffer)[i] = V(r, k);
            else if (*output == 'i')
                ((int32_t *)buffer)[i] = (int32_t)V(r, k);
            else if (*output == 'f')
                ((float *)buffer)[i] = (float)V(r, k);
            else
            {
                ((float *)buffer)[2 * i] = (float)V(r, k);
                ((float *)buffer)[2 * i + 1] = (float)V(r, k + 1);
            }
        }
    }
    va_end(args);
    return 0;
}

/* The trace fetches of one float array, with x0 and dx (XY_TRACE) or without (TRACE). */
#define TRACE(name)                                                                                        \
    int32_t RFmxTDSCDMA_##name(void *handle, const char *selector, double timeout, float *trace,            \
                               int32_t arraySize, int32_t *actualArraySize)                                 \
    {                                                                                                       \
        return fetch_arrays(selector, 0, NULL, NULL, arraySize, actualArraySize, "f", trace);               \
    }
#define XY_TRACE(name)                                                                                      \
    int32_t RFmxTDSCDMA_##name(void *handle, const char *selector, double timeout, double *x0, double *dx,  \
                               float *trace, int32_t arraySize, int32_t *actualArraySize)                   \
    {                                                                                                       \
        return fetch_arrays(selector, 0, x0, dx, arraySize, actualArraySize, "f", trace);                   \
    }

static int32_t cfg_averaging(const char *selector, int32_t measurement, int32_t averagingEnabled,
                             int32_t averagingCount, int32_t averagingType)
{
    return keep(selector, "iii", measurement + ID_AVERAGING_ENABLED, averagingEnabled,
                measurement + ID_AVERAGING_COUNT, averagingCount, measurement + ID_AVERAGING_TYPE, averagingType);
}

static int32_t cfg_rbw_filter(const char *selector, int32_t measurement, int32_t rbwAuto, double rbw,
                              int32_t rbwFilterType)
{
    return keep(selector, "idi", measurement + ID_RBW_AUTO, rbwAuto, measurement + ID_RBW, rbw,
                measurement + ID_RBW_FILTER_TYPE, rbwFilterType);
}

static int32_t cfg_sweep_time(const char *selector, int32_t measurement, int32_t sweepTimeAuto,
                              double sweepTimeInterval)
{
    return keep(selector, "id", measurement + ID_SWEEP_TIME_AUTO, sweepTimeAuto, measurement + ID_SWEEP_TIME_INTERVAL,
                sweepTimeInterval);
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
    remove_results(gone);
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

int32_t RFmxTDSCDMA_CfgFrequency(void *handle, const char *selector, double centerFrequency)
{
    return keep(selector, "d", ID_CENTER_FREQUENCY, centerFrequency);
}

int32_t RFmxTDSCDMA_CfgFrequencyChannelNumber(void *handle, const char *selector, int32_t channelNumber)
{
    return keep(selector, "i", ID_CHANNEL_NUMBER, channelNumber);
}

int32_t RFmxTDSCDMA_CfgReferenceLevel(void *handle, const char *selector, double referenceLevel)
{
    return keep(selector, "d", ID_REFERENCE_LEVEL, referenceLevel);
}

int32_t RFmxTDSCDMA_CfgReferenceLevelUnits(void *handle, const char *selector, int32_t referenceLevelUnits)
{
    return keep(selector, "i", ID_REFERENCE_LEVEL_UNITS, referenceLevelUnits);
}

int32_t RFmxTDSCDMA_CfgExternalAttenuation(void *handle, const char *selector, double externalAttenuation)
{
    return keep(selector, "d", ID_EXTERNAL_ATTENUATION, externalAttenuation);
}

int32_t RFmxTDSCDMA_CfgRF(void *handle, const char *selector, double centerFrequency, double referenceLevel,
                          double externalAttenuation)
{
    return keep(selector, "ddd", ID_CENTER_FREQUENCY, centerFrequency, ID_REFERENCE_LEVEL, referenceLevel,
                ID_EXTERNAL_ATTENUATION, externalAttenuation);
}

int32_t RFmxTDSCDMA_CfgChannelConfigurationMode(void *handle, const char *selector, int32_t channelConfigurationMode)
{
    return keep(selector, "i", ID_CHANNEL_CONFIGURATION_MODE, channelConfigurationMode);
}

int32_t RFmxTDSCDMA_CfgNumberOfChannels(void *handle, const char *selector, int32_t numberOfChannels)
{
    return keep(selector, "i", ID_NUMBER_OF_CHANNELS, numberOfChannels);
}

int32_t RFmxTDSCDMA_CfgUserDefinedChannel(void *handle, const char *selector, int32_t slotIndex, int32_t channelType,
                                          int32_t slotFormat, int32_t modulationType, int32_t channelizationCode)
{
    return keep(selector, "iiiii", ID_SLOT_INDEX, slotIndex, ID_CHANNEL_TYPE, channelType, ID_SLOT_FORMAT, slotFormat,
                ID_MODULATION_TYPE, modulationType, ID_CHANNELIZATION_CODE, channelizationCode);
}

/* Keeps the number of channels under selector, and channel i's values under <selector>/channel<i>. */
int32_t RFmxTDSCDMA_CfgUserDefinedChannelArray(void *handle, const char *selector, const int32_t *slotIndex,
                                               const int32_t *channelType, const int32_t *slotFormat,
                                               const int32_t *modulationType, const int32_t *channelizationCode,
                                               int32_t arraySize)
{
    int32_t i;
    if (keep(selector, "i", ID_NUMBER_OF_CHANNELS, arraySize))
        return pending_code;
    for (i = 0; i < arraySize; i++)
    {
        char channel[512];
        snprintf(channel, sizeof channel, "%s/channel%d", selector, (int)i);
        RFmxTDSCDMA_CfgUserDefinedChannel(handle, channel, slotIndex[i], channelType[i], slotFormat[i],
                                          modulationType[i], channelizationCode[i]);
    }
    return 0;
}

int32_t RFmxTDSCDMA_CfgUplinkScramblingCode(void *handle, const char *selector, int32_t uplinkScramblingCode)
{
    return keep(selector, "i", ID_UPLINK_SCRAMBLING_CODE, uplinkScramblingCode);
}

int32_t RFmxTDSCDMA_CfgMidamble(void *handle, const char *selector, int32_t midambleAutoDetectionMode,
                                int32_t midambleCode, int32_t midambleShift)
{
    return keep(selector, "iii", ID_MIDAMBLE_AUTO_DETECTION_MODE, midambleAutoDetectionMode, ID_MIDAMBLE_CODE,
                midambleCode, ID_MIDAMBLE_SHIFT, midambleShift);
}

int32_t RFmxTDSCDMA_CfgMidambleShift(void *handle, const char *selector, int32_t midambleAutoDetectionMode,
                                     int32_t maximumNumberOfUsers, int32_t midambleShift)
{
    return keep(selector, "iii", ID_MIDAMBLE_AUTO_DETECTION_MODE, midambleAutoDetectionMode,
                ID_MAXIMUM_NUMBER_OF_USERS, maximumNumberOfUsers, ID_MIDAMBLE_SHIFT, midambleShift);
}

int32_t RFmxTDSCDMA_CfgPilot(void *handle, const char *selector, int32_t pilotCode)
{
    return keep(selector, "i", ID_PILOT_CODE, pilotCode);
}

int32_t RFmxTDSCDMA_CfgSoftwareEdgeTrigger(void *handle, const char *selector, double triggerDelay,
                                           int32_t enableTrigger)
{
    return keep(selector, "idi", ID_TRIGGER_TYPE, TRIGGER_SOFTWARE_EDGE, ID_TRIGGER_DELAY, triggerDelay,
                ID_TRIGGER_ENABLED, enableTrigger);
}

int32_t RFmxTDSCDMA_CfgDigitalEdgeTrigger(void *handle, const char *selector, const char *digitalEdgeTriggerSource,
                                          int32_t digitalEdgeTriggerEdge, double triggerDelay, int32_t enableTrigger)
{
    return keep(selector, "isidi", ID_TRIGGER_TYPE, TRIGGER_DIGITAL_EDGE, ID_DIGITAL_EDGE_TRIGGER_SOURCE,
                digitalEdgeTriggerSource, ID_DIGITAL_EDGE_TRIGGER_EDGE, digitalEdgeTriggerEdge, ID_TRIGGER_DELAY,
                triggerDelay, ID_TRIGGER_ENABLED, enableTrigger);
}

int32_t RFmxTDSCDMA_CfgIQPowerEdgeTrigger(void *handle, const char *selector, const char *iqPowerEdgeTriggerSource,
                                          int32_t iqPowerEdgeTriggerSlope, double iqPowerEdgeTriggerLevel,
                                          double triggerDelay, int32_t triggerMinimumQuietTimeMode,
                                          double triggerMinimumQuietTimeDuration, int32_t iqPowerEdgeTriggerLevelType,
                                          int32_t enableTrigger)
{
    return keep(selector, "isiddidii", ID_TRIGGER_TYPE, TRIGGER_IQ_POWER_EDGE, ID_IQ_POWER_EDGE_TRIGGER_SOURCE,
                iqPowerEdgeTriggerSource, ID_IQ_POWER_EDGE_TRIGGER_SLOPE, iqPowerEdgeTriggerSlope,
                ID_IQ_POWER_EDGE_TRIGGER_LEVEL, iqPowerEdgeTriggerLevel, ID_TRIGGER_DELAY, triggerDelay,
                ID_TRIGGER_MINIMUM_QUIET_TIME_MODE, triggerMinimumQuietTimeMode,
                ID_TRIGGER_MINIMUM_QUIET_TIME_DURATION, triggerMinimumQuietTimeDuration,
                ID_IQ_POWER_EDGE_TRIGGER_LEVEL_TYPE, iqPowerEdgeTriggerLevelType, ID_TRIGGER_ENABLED, enableTrigger);
}

int32_t RFmxTDSCDMA_DisableTrigger(void *handle, const char *selector)
{
    return keep(selector, "i", ID_TRIGGER_TYPE, TRIGGER_NONE);
}

/* Succeeds when some signal has a software edge trigger configured with enableTrigger set. */
int32_t RFmxTDSCDMA_SendSoftwareEdgeTrigger(void *handle)
{
    attribute *a, *enabled;
    for (a = attributes; a; a = a->next)
        if (a->id == ID_TRIGGER_TYPE && a->type == 'i' && a->i32 == TRIGGER_SOFTWARE_EDGE
            && (enabled = *find_attribute(a->selector, ID_TRIGGER_ENABLED)) && enabled->type == 'i' && enabled->i32)
            return 0;
    return fail(E_NO_TRIGGER, "no signal has an enabled software edge trigger");
}

int32_t RFmxTDSCDMA_SelectMeasurements(void *handle, const char *selector, int32_t measurement, int32_t enableAllTraces)
{
    return keep(selector, "ii", ID_MEASUREMENTS, measurement, ID_ALL_TRACES_ENABLED, enableAllTraces);
}

int32_t RFmxTDSCDMA_Commit(void *handle, const char *selector)
{
    return signal_of(selector) ? 0 : pending_code;
}

int32_t RFmxTDSCDMA_Initiate(void *handle, const char *selector, const char *resultName)
{
    signal_config *s = signal_of(selector);
    if (!s)
        return pending_code;
    make_result(s, resultName);
    s->done = 1;
    return 0;
}

int32_t RFmxTDSCDMA_WaitForMeasurementComplete(void *handle, const char *selector, double timeout)
{
    signal_config *s = signal_of(selector);
    if (!s)
        return pending_code;
    return s->done ? 0 : fail(E_NOT_DONE, "signal '%s'", s->name);
}

int32_t RFmxTDSCDMA_CheckMeasurementStatus(void *handle, const char *selector, int32_t *done)
{
    signal_config *s = signal_of(selector);
    if (!s)
        return pending_code;
    *done = s->done;
    return 0;
}

int32_t RFmxTDSCDMA_AbortMeasurements(void *handle, const char *selector)
{
    signal_config *s = signal_of(selector);
    if (!s)
        return pending_code;
    s->done = 0;
    return 0;
}

int32_t RFmxTDSCDMA_ResetToDefault(void *handle, const char *selector)
{
    signal_config *s = signal_of(selector);
    if (!s)
        return pending_code;
    remove_attributes(s->name);
    return 0;
}

/* Sets the reference level to the largest number kept in the signal's results. */
int32_t RFmxTDSCDMA_AutoLevel(void *handle, const char *selector, double measurementInterval, double *referenceLevel)
{
    signal_config *s = signal_of(selector);
    result *r;
    int32_t i, found = 0;
    if (!s)
        return pending_code;
    for (r = s->results; r; r = r->next)
        for (i = 0; i < r->count; i++)
            if (!found++ || r->numbers[i] > *referenceLevel)
                *referenceLevel = r->numbers[i];
    if (!found)
        return fail(E_NO_DATA, "signal '%s' has no analyzed numbers", s->name);
    return keep(selector, "d", ID_REFERENCE_LEVEL, *referenceLevel);
}

/* The names of the signal's results other than the default one, joined by commas. */
int32_t RFmxTDSCDMA_GetAllNamedResultNames(void *handle, const char *selector, char *resultNames,
                                           int32_t resultNamesBufferSize, int32_t *actualResultNamesSize,
                                           int32_t *defaultResultExists)
{
    signal_config *s = signal_of(selector);
    result *r;
    size_t length = 1;
    char *names;
    int32_t status;
    if (!s)
        return pending_code;
    for (r = s->results; r; r = r->next)
        length += strlen(r->name) + 1;
    names = calloc(length, 1);
    *defaultResultExists = 0;
    for (r = s->results; r; r = r->next)
        if (!*r->name)
            *defaultResultExists = 1;
        else
            strcat(strcat(names, *names ? "," : ""), r->name);
    *actualResultNamesSize = (int32_t)strlen(names) + 1;
    status = text_out(names, resultNamesBufferSize, resultNames);
    free(names);
    return resultNames && resultNamesBufferSize > 0 ? status : 0;
}

int32_t RFmxTDSCDMA_ClearNamedResult(void *handle, const char *selector)
{
    signal_config *s = signal_of(selector);
    char name[256];
    result **r;
    if (!s)
        return pending_code;
    r = find_result(s, field(selector, "result::", name, sizeof name));
    if (!*r)
        return fail(E_RESULT_NOT_FOUND, "'%s' of signal '%s'", name, s->name);
    remove_result(r);
    return 0;
}

int32_t RFmxTDSCDMA_ClearAllNamedResults(void *handle, const char *selector)
{
    signal_config *s = signal_of(selector);
    if (!s)
        return pending_code;
    remove_results(s);
    return 0;
}

/* The I/Q calls take a ComplexSingle array as pairs of floats, real part first. */
int32_t RFmxTDSCDMA_AnalyzeIQ(void *handle, const char *selector, const char *resultName, double x0, double dx,
                              const float *complexWaveformData, int32_t arraySize, int32_t reset,
                              int32_t *averagingDone)
{
    int32_t status = analyze(selector, resultName, x0, dx, complexWaveformData, 2 * arraySize, reset);
    *averagingDone = status == 0;
    return status;
}

int32_t RFmxTDSCDMA_AnalyzeIQ1Waveform(void *handle, const char *selector, const char *resultName, double x0, double dx,
                                       const float *complexWaveformData, int32_t arraySize, int32_t reset,
                                       int64_t reserved)
{
    return analyze(selector, resultName, x0, dx, complexWaveformData, 2 * arraySize, reset);
}

int32_t RFmxTDSCDMA_AnalyzeSpectrum(void *handle, const char *selector, const char *resultName, double x0, double dx,
                                    const float *spectrumData, int32_t arraySize, int32_t reset, int32_t *averagingDone)
{
    int32_t status = analyze(selector, resultName, x0, dx, spectrumData, arraySize, reset);
    *averagingDone = status == 0;
    return status;
}

int32_t RFmxTDSCDMA_AnalyzeSpectrum1Waveform(void *handle, const char *selector, const char *resultName, double x0,
                                             double dx, const float *spectrumData, int32_t arraySize, int32_t reset,
                                             int64_t reserved)
{
    return analyze(selector, resultName, x0, dx, spectrumData, arraySize, reset);
}

int32_t RFmxTDSCDMA_ModAccCfgSynchronizationModeAndInterval(void *handle, const char *selector,
                                                            int32_t synchronizationMode, int32_t measurementOffset,
                                                            int32_t measurementLength)
{
    return keep(selector, "iii", ID_MODACC + ID_SYNCHRONIZATION_MODE, synchronizationMode,
                ID_MODACC + ID_MEASUREMENT_OFFSET, measurementOffset, ID_MODACC + ID_MEASUREMENT_LENGTH,
                measurementLength);
}

int32_t RFmxTDSCDMA_ModAccCfgAveraging(void *handle, const char *selector, int32_t averagingEnabled,
                                       int32_t averagingCount)
{
    return keep(selector, "ii", ID_MODACC + ID_AVERAGING_ENABLED, averagingEnabled, ID_MODACC + ID_AVERAGING_COUNT,
                averagingCount);
}

int32_t RFmxTDSCDMA_ModAccCfgSlotType(void *handle, const char *selector, int32_t slotType)
{
    return keep(selector, "i", ID_MODACC + ID_SLOT_TYPE, slotType);
}

int32_t RFmxTDSCDMA_ModAccFetchCompositeEVM(void *handle, const char *selector, double timeout, double *rmsCompositeEvm,
                                            double *peakCompositeEvm, double *compositeRho, double *frequencyError,
                                            double *chipRateError, double *rmsCompositeMagnitudeError,
                                            double *rmsCompositePhaseError)
{
    return fetch_values(selector, "ddddddd", rmsCompositeEvm, peakCompositeEvm, compositeRho, frequencyError,
                        chipRateError, rmsCompositeMagnitudeError, rmsCompositePhaseError);
}

/* The data, midamble and pilot EVM fetches share one shape. */
#define EVM_FETCH(name)                                                                                     \
    int32_t RFmxTDSCDMA_##name(void *handle, const char *selector, double timeout, double *rmsEvm,          \
                               double *peakEvm, double *rho, double *rmsMagnitudeError, double *rmsPhaseError) \
    {                                                                                                       \
        return fetch_values(selector, "ddddd", rmsEvm, peakEvm, rho, rmsMagnitudeError, rmsPhaseError);     \
    }
EVM_FETCH(ModAccFetchDataEVM)
EVM_FETCH(ModAccFetchMidambleEVM)
EVM_FETCH(ModAccFetchPilotEVM)

int32_t RFmxTDSCDMA_ModAccFetchIQImpairments(void *handle, const char *selector, double timeout, double *iqOriginOffset,
                                             double *iqGainImbalance, double *iqQuadratureError)
{
    return fetch_values(selector, "ddd", iqOriginOffset, iqGainImbalance, iqQuadratureError);
}

int32_t RFmxTDSCDMA_ModAccFetchMidambleAndDataPower(void *handle, const char *selector, double timeout,
                                                    double *midamblePower, double *dataField1Power,
                                                    double *dataField2Power)
{
    return fetch_values(selector, "ddd", midamblePower, dataField1Power, dataField2Power);
}

int32_t RFmxTDSCDMA_ModAccFetchDataCDE(void *handle, const char *selector, double timeout, double *maximumPeakDataCde,
                                       int32_t *peakDataCdeSpreadingFactor, int32_t *peakDataCdeCode)
{
    return fetch_values(selector, "dii", maximumPeakDataCde, peakDataCdeSpreadingFactor, peakDataCdeCode);
}

int32_t RFmxTDSCDMA_ModAccFetchDataActiveCDE(void *handle, const char *selector, double timeout,
                                             double *maximumPeakDataActiveCde, int32_t *peakDataActiveCdeSpreadingFactor,
                                             int32_t *peakDataActiveCdeCode, int32_t *peakDataActiveCdeNumberOfChannels)
{
    return fetch_values(selector, "diii", maximumPeakDataActiveCde, peakDataActiveCdeSpreadingFactor,
                        peakDataActiveCdeCode, peakDataActiveCdeNumberOfChannels);
}

int32_t RFmxTDSCDMA_ModAccFetchDataRCDE(void *handle, const char *selector, double timeout, double *maximumPeakDataRcde,
                                        int32_t *peakDataRcdeSpreadingFactor, int32_t *peakDataRcdeCode)
{
    return fetch_values(selector, "dii", maximumPeakDataRcde, peakDataRcdeSpreadingFactor, peakDataRcdeCode);
}

int32_t RFmxTDSCDMA_ModAccFetchDetectedChannel(void *handle, const char *selector, double timeout,
                                               int32_t *detectedSlotIndex, int32_t *detectedSpreadingFactor,
                                               int32_t *detectedModulationType, int32_t *detectedChannelizationCode)
{
    return fetch_values(selector, "iiii", detectedSlotIndex, detectedSpreadingFactor, detectedModulationType,
                        detectedChannelizationCode);
}

int32_t RFmxTDSCDMA_ModAccFetchNumberOfDetectedChannels(void *handle, const char *selector, double timeout,
                                                        int32_t *numberOfDetectedChannels)
{
    return fetch_values(selector, "i", numberOfDetectedChannels);
}

int32_t RFmxTDSCDMA_ModAccFetchDetectedChannelArray(void *handle, const char *selector, double timeout,
                                                    int32_t *detectedSlotIndex, int32_t *detectedSpreadingFactor,
                                                    int32_t *detectedModulationType,
                                                    int32_t *detectedChannelizationCode, int32_t arraySize,
                                                    int32_t *actualArraySize)
{
    return fetch_arrays(selector, 0, NULL, NULL, arraySize, actualArraySize, "iiii", detectedSlotIndex,
                        detectedSpreadingFactor, detectedModulationType, detectedChannelizationCode);
}

XY_TRACE(ModAccFetchEVMTrace)
XY_TRACE(ModAccFetchMagnitudeErrorTrace)
XY_TRACE(ModAccFetchPhaseErrorTrace)
XY_TRACE(ModAccFetchMaximumEVMTrace)
XY_TRACE(ModAccFetchMaximumMagnitudeErrorTrace)
XY_TRACE(ModAccFetchMaximumPhaseErrorTrace)
TRACE(ModAccFetchCodeDomainErrorTrace)
TRACE(ModAccFetchMaximumCodeDomainErrorTrace)

int32_t RFmxTDSCDMA_ModAccFetchConstellationTrace(void *handle, const char *selector, double timeout,
                                                  float *constellation, int32_t arraySize, int32_t *actualArraySize)
{
    return fetch_arrays(selector, 0, NULL, NULL, arraySize, actualArraySize, "c", constellation);
}

int32_t RFmxTDSCDMA_CDACfgSynchronizationModeAndOffset(void *handle, const char *selector, int32_t synchronizationMode,
                                                       int32_t measurementOffset)
{
    return keep(selector, "ii", ID_CDA + ID_SYNCHRONIZATION_MODE, synchronizationMode, ID_CDA + ID_MEASUREMENT_OFFSET,
                measurementOffset);
}

int32_t RFmxTDSCDMA_CDACfgMeasurementChannel(void *handle, const char *selector, int32_t spreadingFactor,
                                             int32_t channelizationCode)
{
    return keep(selector, "ii", ID_CDA + ID_SPREADING_FACTOR, spreadingFactor,
                ID_CDA + ID_MEASUREMENT_CHANNELIZATION_CODE, channelizationCode);
}

int32_t RFmxTDSCDMA_CDACfgPowerUnit(void *handle, const char *selector, int32_t powerUnit)
{
    return keep(selector, "i", ID_CDA + ID_POWER_UNIT, powerUnit);
}

int32_t RFmxTDSCDMA_CDACfgAveraging(void *handle, const char *selector, int32_t averagingEnabled, int32_t averagingCount)
{
    return keep(selector, "ii", ID_CDA + ID_AVERAGING_ENABLED, averagingEnabled, ID_CDA + ID_AVERAGING_COUNT,
                averagingCount);
}

int32_t RFmxTDSCDMA_CDAFetchIQImpairments(void *handle, const char *selector, double timeout, double *iqOriginOffset,
                                          double *iqGainImbalance, double *iqQuadratureError)
{
    return fetch_values(selector, "ddd", iqOriginOffset, iqGainImbalance, iqQuadratureError);
}

int32_t RFmxTDSCDMA_CDAFetchCodeDomainPower(void *handle, const char *selector, double timeout, double *meanTotalPower,
                                            double *meanTotalActivePower, double *meanActivePower,
                                            double *maximumPeakActivePower, double *meanInactivePower,
                                            double *maximumPeakInactivePower)
{
    return fetch_values(selector, "dddddd", meanTotalPower, meanTotalActivePower, meanActivePower,
                        maximumPeakActivePower, meanInactivePower, maximumPeakInactivePower);
}

int32_t RFmxTDSCDMA_CDAFetchSymbolEVM(void *handle, const char *selector, double timeout, double *meanRmsSymbolEvm,
                                      double *maximumPeakSymbolEvm, double *frequencyError, double *chipRateError,
                                      double *meanRmsSymbolMagnitudeError, double *meanRmsSymbolPhaseError,
                                      double *meanSymbolPower)
{
    return fetch_values(selector, "ddddddd", meanRmsSymbolEvm, maximumPeakSymbolEvm, frequencyError, chipRateError,
                        meanRmsSymbolMagnitudeError, meanRmsSymbolPhaseError, meanSymbolPower);
}

TRACE(CDAFetchMeanSymbolEVMTrace)
TRACE(CDAFetchMeanSymbolMagnitudeErrorTrace)
TRACE(CDAFetchMeanSymbolPhaseErrorTrace)
TRACE(CDAFetchMeanCodeDomainPowerTrace)
TRACE(CDAFetchMaximumSymbolEVMTrace)
TRACE(CDAFetchMaximumSymbolMagnitudeErrorTrace)
TRACE(CDAFetchMaximumSymbolPhaseErrorTrace)
TRACE(CDAFetchMaximumCodeDomainPowerTrace)

int32_t RFmxTDSCDMA_CDAFetchSymbolConstellationTrace(void *handle, const char *selector, double timeout,
                                                     float *symbolConstellation, int32_t arraySize,
                                                     int32_t *actualArraySize)
{
    return fetch_arrays(selector, 0, NULL, NULL, arraySize, actualArraySize, "c", symbolConstellation);
}

int32_t RFmxTDSCDMA_PVTCfgMeasurementMethod(void *handle, const char *selector, int32_t measurementMethod)
{
    return keep(selector, "i", ID_PVT + ID_MEASUREMENT_METHOD, measurementMethod);
}

int32_t RFmxTDSCDMA_PVTCfgAveraging(void *handle, const char *selector, int32_t averagingEnabled, int32_t averagingCount,
                                    int32_t averagingType)
{
    return cfg_averaging(selector, ID_PVT, averagingEnabled, averagingCount, averagingType);
}

int32_t RFmxTDSCDMA_PVTFetchMeasurementStatus(void *handle, const char *selector, double timeout,
                                              int32_t *measurementStatus)
{
    return fetch_values(selector, "i", measurementStatus);
}

int32_t RFmxTDSCDMA_PVTFetchPowers(void *handle, const char *selector, double timeout, double *meanAbsoluteOnPower,
                                   double *meanAbsoluteOffPower)
{
    return fetch_values(selector, "dd", meanAbsoluteOnPower, meanAbsoluteOffPower);
}

int32_t RFmxTDSCDMA_PVTFetchSegmentMeasurement(void *handle, const char *selector, double timeout,
                                               int32_t *segmentStatus, double *segmentMargin, double *segmentMarginTime,
                                               double *segmentMeanAbsolutePower, double *segmentMaximumAbsolutePower,
                                               double *segmentMinimumAbsolutePower)
{
    return fetch_values(selector, "iddddd", segmentStatus, segmentMargin, segmentMarginTime, segmentMeanAbsolutePower,
                        segmentMaximumAbsolutePower, segmentMinimumAbsolutePower);
}

int32_t RFmxTDSCDMA_PVTFetchSegmentMeasurementArray(void *handle, const char *selector, double timeout,
                                                    int32_t *segmentStatus, double *segmentMargin,
                                                    double *segmentMarginTime, double *segmentMeanAbsolutePower,
                                                    double *segmentMaximumAbsolutePower,
                                                    double *segmentMinimumAbsolutePower, int32_t arraySize,
                                                    int32_t *actualArraySize)
{
    return fetch_arrays(selector, 0, NULL, NULL, arraySize, actualArraySize, "iddddd", segmentStatus, segmentMargin,
                        segmentMarginTime, segmentMeanAbsolutePower, segmentMaximumAbsolutePower,
                        segmentMinimumAbsolutePower);
}

int32_t RFmxTDSCDMA_PVTFetchSignalPowerTrace(void *handle, const char *selector, double timeout, double *x0, double *dx,
                                             float *signalPower, float *absoluteLimit, int32_t arraySize,
                                             int32_t *actualArraySize)
{
    return fetch_arrays(selector, 0, x0, dx, arraySize, actualArraySize, "ff", signalPower, absoluteLimit);
}

int32_t RFmxTDSCDMA_SlotPowerCfgMeasurementLength(void *handle, const char *selector, int32_t measurementLength)
{
    return keep(selector, "i", ID_SLOT_POWER + ID_MEASUREMENT_LENGTH, measurementLength);
}

int32_t RFmxTDSCDMA_SlotPowerFetchPowers(void *handle, const char *selector, double timeout, double *slotPower,
                                         double *slotPowerDelta, int32_t arraySize, int32_t *actualArraySize)
{
    return fetch_arrays(selector, 0, NULL, NULL, arraySize, actualArraySize, "dd", slotPower, slotPowerDelta);
}

int32_t RFmxTDSCDMA_ACPCfgAveraging(void *handle, const char *selector, int32_t averagingEnabled, int32_t averagingCount,
                                    int32_t averagingType)
{
    return cfg_averaging(selector, ID_ACP, averagingEnabled, averagingCount, averagingType);
}

int32_t RFmxTDSCDMA_ACPCfgMeasurementMethod(void *handle, const char *selector, int32_t measurementMethod)
{
    return keep(selector, "i", ID_ACP + ID_MEASUREMENT_METHOD, measurementMethod);
}

int32_t RFmxTDSCDMA_ACPCfgNoiseCompensationEnabled(void *handle, const char *selector, int32_t noiseCompensationEnabled)
{
    return keep(selector, "i", ID_ACP + ID_NOISE_COMPENSATION_ENABLED, noiseCompensationEnabled);
}

int32_t RFmxTDSCDMA_ACPCfgNumberOfOffsets(void *handle, const char *selector, int32_t numberOfOffsets)
{
    return keep(selector, "i", ID_ACP + ID_NUMBER_OF_OFFSETS, numberOfOffsets);
}

int32_t RFmxTDSCDMA_ACPCfgRBWFilter(void *handle, const char *selector, int32_t rbwAuto, double rbw, int32_t rbwFilterType)
{
    return cfg_rbw_filter(selector, ID_ACP, rbwAuto, rbw, rbwFilterType);
}

int32_t RFmxTDSCDMA_ACPCfgSweepTime(void *handle, const char *selector, int32_t sweepTimeAuto, double sweepTimeInterval)
{
    return cfg_sweep_time(selector, ID_ACP, sweepTimeAuto, sweepTimeInterval);
}

int32_t RFmxTDSCDMA_ACPFetchCarrierAbsolutePower(void *handle, const char *selector, double timeout,
                                                 double *carrierAbsolutePower)
{
    return fetch_values(selector, "d", carrierAbsolutePower);
}

int32_t RFmxTDSCDMA_ACPFetchOffsetMeasurement(void *handle, const char *selector, double timeout,
                                              double *lowerRelativePower, double *upperRelativePower,
                                              double *lowerAbsolutePower, double *upperAbsolutePower)
{
    return fetch_values(selector, "dddd", lowerRelativePower, upperRelativePower, lowerAbsolutePower,
                        upperAbsolutePower);
}

int32_t RFmxTDSCDMA_ACPFetchOffsetMeasurementArray(void *handle, const char *selector, double timeout,
                                                   double *lowerRelativePower, double *upperRelativePower,
                                                   double *lowerAbsolutePower, double *upperAbsolutePower,
                                                   int32_t arraySize, int32_t *actualArraySize)
{
    return fetch_arrays(selector, 0, NULL, NULL, arraySize, actualArraySize, "dddd", lowerRelativePower,
                        upperRelativePower, lowerAbsolutePower, upperAbsolutePower);
}

XY_TRACE(ACPFetchSpectrum)

/* The ACP powers traces start at number traceIndex. */
#define ACP_POWERS_TRACE(name)                                                                              \
    int32_t RFmxTDSCDMA_##name(void *handle, const char *selector, double timeout, int32_t traceIndex,      \
                               double *x0, double *dx, float *trace, int32_t arraySize,                     \
                               int32_t *actualArraySize)                                                    \
    {                                                                                                       \
        return fetch_arrays(selector, traceIndex, x0, dx, arraySize, actualArraySize, "f", trace);          \
    }
ACP_POWERS_TRACE(ACPFetchAbsolutePowersTrace)
ACP_POWERS_TRACE(ACPFetchRelativePowersTrace)

int32_t RFmxTDSCDMA_OBWCfgAveraging(void *handle, const char *selector, int32_t averagingEnabled, int32_t averagingCount,
                                    int32_t averagingType)
{
    return cfg_averaging(selector, ID_OBW, averagingEnabled, averagingCount, averagingType);
}

int32_t RFmxTDSCDMA_OBWCfgRBWFilter(void *handle, const char *selector, int32_t rbwAuto, double rbw, int32_t rbwFilterType)
{
    return cfg_rbw_filter(selector, ID_OBW, rbwAuto, rbw, rbwFilterType);
}

int32_t RFmxTDSCDMA_OBWCfgSweepTime(void *handle, const char *selector, int32_t sweepTimeAuto, double sweepTimeInterval)
{
    return cfg_sweep_time(selector, ID_OBW, sweepTimeAuto, sweepTimeInterval);
}

int32_t RFmxTDSCDMA_OBWFetchMeasurement(void *handle, const char *selector, double timeout, double *occupiedBandwidth,
                                        double *absolutePower, double *startFrequency, double *stopFrequency)
{
    return fetch_values(selector, "dddd", occupiedBandwidth, absolutePower, startFrequency, stopFrequency);
}

XY_TRACE(OBWFetchSpectrum)

int32_t RFmxTDSCDMA_SEMCfgAveraging(void *handle, const char *selector, int32_t averagingEnabled, int32_t averagingCount,
                                    int32_t averagingType)
{
    return cfg_averaging(selector, ID_SEM, averagingEnabled, averagingCount, averagingType);
}

int32_t RFmxTDSCDMA_SEMCfgSweepTime(void *handle, const char *selector, int32_t sweepTimeAuto, double sweepTimeInterval)
{
    return cfg_sweep_time(selector, ID_SEM, sweepTimeAuto, sweepTimeInterval);
}

int32_t RFmxTDSCDMA_SEMFetchCarrierAbsoluteIntegratedPower(void *handle, const char *selector, double timeout,
                                                           double *carrierAbsoluteIntegratedPower)
{
    return fetch_values(selector, "d", carrierAbsoluteIntegratedPower);
}

int32_t RFmxTDSCDMA_SEMFetchMeasurementStatus(void *handle, const char *selector, double timeout,
                                              int32_t *measurementStatus)
{
    return fetch_values(selector, "i", measurementStatus);
}

/* The lower and upper offset fetches share their shapes; side is Lower or Upper. */
#define SEM_OFFSET_FETCHES(side)                                                                            \
    int32_t RFmxTDSCDMA_SEMFetch##side##OffsetMargin(void *handle, const char *selector, double timeout,    \
                                                     int32_t *measurementStatus, double *margin,            \
                                                     double *marginFrequency, double *marginAbsolutePower,  \
                                                     double *marginRelativePower)                           \
    {                                                                                                       \
        return fetch_values(selector, "idddd", measurementStatus, margin, marginFrequency,                  \
                            marginAbsolutePower, marginRelativePower);                                      \
    }                                                                                                       \
    int32_t RFmxTDSCDMA_SEMFetch##side##OffsetPower(void *handle, const char *selector, double timeout,     \
                                                    double *absoluteIntegratedPower,                        \
                                                    double *relativeIntegratedPower, double *absolutePeakPower, \
                                                    double *peakFrequency, double *relativePeakPower)       \
    {                                                                                                       \
        return fetch_values(selector, "ddddd", absoluteIntegratedPower, relativeIntegratedPower,            \
                            absolutePeakPower, peakFrequency, relativePeakPower);                           \
    }                                                                                                       \
    int32_t RFmxTDSCDMA_SEMFetch##side##OffsetMarginArray(void *handle, const char *selector, double timeout, \
                                                          int32_t *measurementStatus, double *margin,       \
                                                          double *marginFrequency,                          \
                                                          double *marginAbsolutePower,                      \
                                                          double *marginRelativePower, int32_t arraySize,   \
                                                          int32_t *actualArraySize)                         \
    {                                                                                                       \
        return fetch_arrays(selector, 0, NULL, NULL, arraySize, actualArraySize, "idddd", measurementStatus, \
                            margin, marginFrequency, marginAbsolutePower, marginRelativePower);             \
    }                                                                                                       \
    int32_t RFmxTDSCDMA_SEMFetch##side##OffsetPowerArray(void *handle, const char *selector, double timeout, \
                                                         double *absoluteIntegratedPower,                   \
                                                         double *relativeIntegratedPower,                   \
                                                         double *absolutePeakPower, double *peakFrequency,  \
                                                         double *relativePeakPower, int32_t arraySize,      \
                                                         int32_t *actualArraySize)                          \
    {                                                                                                       \
        return fetch_arrays(selector, 0, NULL, NULL, arraySize, actualArraySize, "ddddd",                   \
                            absoluteIntegratedPower, relativeIntegratedPower, absolutePeakPower,            \
                            peakFrequency, relativePeakPower);                                              \
    }
SEM_OFFSET_FETCHES(Lower)
SEM_OFFSET_FETCHES(Upper)

int32_t RFmxTDSCDMA_SEMFetchSpectrum(void *handle, const char *selector, double timeout, double *x0, double *dx,
                                     float *spectrum, float *relativeMask, float *absoluteMask, int32_t arraySize,
                                     int32_t *actualArraySize)
{
    return fetch_arrays(selector, 0, x0, dx, arraySize, actualArraySize, "fff", spectrum, relativeMask, absoluteMask);
}

int32_t RFmxTDSCDMA_CHPCfgAveraging(void *handle, const char *selector, int32_t averagingEnabled, int32_t averagingCount,
                                    int32_t averagingType)
{
    return cfg_averaging(selector, ID_CHP, averagingEnabled, averagingCount, averagingType);
}

int32_t RFmxTDSCDMA_CHPCfgRBWFilter(void *handle, const char *selector, int32_t rbwAuto, double rbw, int32_t rbwFilterType)
{
    return cfg_rbw_filter(selector, ID_CHP, rbwAuto, rbw, rbwFilterType);
}

int32_t RFmxTDSCDMA_CHPCfgSweepTime(void *handle, const char *selector, int32_t sweepTimeAuto, double sweepTimeInterval)
{
    return cfg_sweep_time(selector, ID_CHP, sweepTimeAuto, sweepTimeInterval);
}

int32_t RFmxTDSCDMA_CHPFetchCarrierAbsolutePower(void *handle, const char *selector, double timeout,
                                                 double *carrierAbsolutePower)
{
    return fetch_values(selector, "d", carrierAbsolutePower);
}

XY_TRACE(CHPFetchSpectrum)
