/*
 * STAND-IN for the host program's native plug-in half (OctanePlugin.mcx; the host is not rebuilt).
 * It exports the functions that the managed plug-in calls, keeps what it is told and answers from
 * that state. The cameras come from the host's scene, which the Host_ functions fill; they also
 * let the host read back what the plug-in set. Built with gcc into OctanePlugin.mcx beside the
 * assemblies.
 */
#include <stdlib.h>
#include <string.h>

#define MAX_CAMERAS 64

static char *cameras[MAX_CAMERAS];
static int cameraCount;
static char *currentCamera;
static int pendingChanges, updateInProgress, renderTargetChanges, renderWindowOpen;
static int tick, continuePlaying, animationMode;
static int fileType, cameraMotionBlur, objectMotionBlur;
static char *filePrefix, *imageDirectory, *alembicFile;
static void *masterShader;
static int taskEnabled[4];
static char *taskExecutable[4], *taskArguments[4];
static unsigned taskCount[4];

static void keep(char **field, const char *value)
{
    free(*field);
    *field = value ? strdup(value) : NULL;
}

void Plugin_RenderWindowOpened(void) { renderWindowOpen = 1; }
void Plugin_RenderWindowClosed(void) { renderWindowOpen = 0; }

/* The scene has changed since the last translation for the engine. */
unsigned char Plugin_HasChanges(void) { return pendingChanges != 0; }

unsigned char Plugin_ApplyChanges(void)
{
    int had = pendingChanges;
    pendingChanges = 0;
    return had != 0;
}

void Plugin_UpdateInProgress(int isInProgress) { updateInProgress = isInProgress; }

void Plugin_RenderTargetChanged(void)
{
    renderTargetChanges++;
    pendingChanges = 1;
}

void Plugin_SetTime(int newTick, int isContinuePlaying)
{
    tick = newTick;
    continuePlaying = isContinuePlaying;
    pendingChanges = 1;
}

void Plugin_SetAnimationMode(int mode) { animationMode = mode; }

/* With no buffer, the number of cameras; else fills up to count names and returns how many. */
int Plugin_GetCameraNames(const char **names, int count)
{
    int i;
    if (names == NULL)
        return cameraCount;
    for (i = 0; i < count && i < cameraCount; i++)
        names[i] = cameras[i];
    return i;
}

const char *Plugin_GetCurrentCameraName(void) { return currentCamera; }

void Plugin_SetCurrentCamera(const char *name)
{
    keep(&currentCamera, name);
    pendingChanges = 1;
}

void Plugin_UpdateAnimationSettings(int type, const char *prefix, const char *directory, int cameraBlur, int objectBlur)
{
    fileType = type;
    keep(&filePrefix, prefix);
    keep(&imageDirectory, directory);
    cameraMotionBlur = cameraBlur;
    objectMotionBlur = objectBlur;
}

/* The host writes the object motion of the animation to the Alembic file, when one is named. */
unsigned char Plugin_PrepareAnimation(const char *alembicFilename)
{
    keep(&alembicFile, alembicFilename);
    return 1;
}

void Plugin_EditMasterShader(void *shader, int useNodeEditor) { masterShader = shader; }

void Plugin_UpdateTaskSettings(unsigned taskId, int enabled, const char *executable, const char *arguments, unsigned count)
{
    if (taskId >= 4)
        return;
    taskEnabled[taskId] = enabled;
    keep(&taskExecutable[taskId], executable);
    keep(&taskArguments[taskId], arguments);
    taskCount[taskId] = count;
}

/* The temperature of a GPU in degrees Celsius. */
int Plugin_GpuTemp(unsigned index) { return 45 + (int)index; }

/* The host's side: its scene's cameras, and what the plug-in told it. */
void Host_AddCamera(const char *name)
{
    if (cameraCount < MAX_CAMERAS)
        cameras[cameraCount++] = strdup(name);
}

void Host_RemoveCamera(const char *name)
{
    int i;
    for (i = 0; i < cameraCount; i++)
    {
        if (strcmp(cameras[i], name) == 0)
        {
            free(cameras[i]);
            memmove(&cameras[i], &cameras[i + 1], (size_t)(cameraCount - i - 1) * sizeof(char *));
            cameraCount--;
            return;
        }
    }
}

int Host_Time(void) { return tick; }
int Host_AnimationMode(void) { return animationMode; }
int Host_RenderTargetChanges(void) { return renderTargetChanges; }
int Host_RenderWindowOpen(void) { return renderWindowOpen; }

void Host_AnimationSettings(int *type, const char **prefix, const char **directory, int *cameraBlur, int *objectBlur)
{
    *type = fileType;
    *prefix = filePrefix;
    *directory = imageDirectory;
    *cameraBlur = cameraMotionBlur;
    *objectBlur = objectMotionBlur;
}

void Host_TaskSettings(unsigned taskId, int *enabled, const char **executable, const char **arguments, unsigned *count)
{
    *enabled = taskEnabled[taskId];
    *executable = taskExecutable[taskId];
    *arguments = taskArguments[taskId];
    *count = taskCount[taskId];
}
