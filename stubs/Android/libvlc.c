/*
 * Stands in for libVLC's native player (libvlc.so, which the LibVLCSharp package calls and an Android app
 * ships; it can't be had here), built by Mono.Android.csproj beside the Android stand-in: instances, media by
 * location and media players with their event managers. A player reaches no stream (there is no network input
 * or video output here): play starts the player's input thread, which reports Opening and then Playing to the
 * player's event listeners, as libVLC 3 does from its own thread; stop ends that thread and reports Stopped on
 * the caller's thread, unless the player is stopped already; a new media ends the input without an event.
 */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>

enum { MediaPlayerOpening = 0x102, MediaPlayerPlaying = 0x104, MediaPlayerStopped = 0x106 };
enum { NothingSpecial = 0, Opening = 1, Playing = 3, Stopped = 5 };

typedef struct libvlc_event_t { int type; void *p_obj; union { char padding[32]; } u; } libvlc_event_t;
typedef void (*libvlc_callback_t) (const libvlc_event_t *, void *);

typedef struct listener { int type; libvlc_callback_t callback; void *data; struct listener *next; } listener;
typedef struct libvlc_event_manager_t { void *owner; pthread_mutex_t lock; listener *listeners; } libvlc_event_manager_t;

typedef struct libvlc_instance_t { int refs; } libvlc_instance_t;
typedef struct libvlc_media_t { int refs; char *mrl; } libvlc_media_t;
typedef struct libvlc_media_player_t {
	int refs;
	libvlc_media_t *media;
	int state;
	pthread_t input;
	int has_input;
	pthread_mutex_t lock;
	libvlc_event_manager_t events;
} libvlc_media_player_t;

const char *libvlc_get_version (void) { return "3.0.21 Vetinari"; }
const char *libvlc_get_changeset (void) { return "stand-in"; }
const char *libvlc_get_compiler (void) { return "gcc"; }
const char *libvlc_errmsg (void) { return NULL; }
// No log callback is ever set here: there is no libVLC log.
void libvlc_log_unset (libvlc_instance_t *instance) { }

libvlc_instance_t *libvlc_new (int argc, const char *const *argv)
{
	libvlc_instance_t *instance = calloc (1, sizeof *instance);
	instance->refs = 1;
	return instance;
}
void libvlc_retain (libvlc_instance_t *instance) { __sync_add_and_fetch (&instance->refs, 1); }
void libvlc_release (libvlc_instance_t *instance) { if (__sync_sub_and_fetch (&instance->refs, 1) == 0) free (instance); }

libvlc_media_t *libvlc_media_new_location (libvlc_instance_t *instance, const char *mrl)
{
	libvlc_media_t *media = calloc (1, sizeof *media);
	media->refs = 1;
	media->mrl = strdup (mrl);
	return media;
}
char *libvlc_media_get_mrl (libvlc_media_t *media) { return strdup (media->mrl); }
void libvlc_media_retain (libvlc_media_t *media) { __sync_add_and_fetch (&media->refs, 1); }
void libvlc_media_release (libvlc_media_t *media)
{
	if (media && __sync_sub_and_fetch (&media->refs, 1) == 0) {
		free (media->mrl);
		free (media);
	}
}

// Each listener of the event's type is called in the order attached, under the manager's lock, as libVLC does.
static void send_event (libvlc_media_player_t *player, int type)
{
	libvlc_event_t event = { type, player };
	pthread_mutex_lock (&player->events.lock);
	for (listener *l = player->events.listeners; l; l = l->next)
		if (l->type == type)
			l->callback (&event, l->data);
	pthread_mutex_unlock (&player->events.lock);
}

libvlc_event_manager_t *libvlc_media_player_event_manager (libvlc_media_player_t *player) { return &player->events; }

int libvlc_event_attach (libvlc_event_manager_t *manager, int type, libvlc_callback_t callback, void *data)
{
	listener *l = calloc (1, sizeof *l), **last;
	l->type = type;
	l->callback = callback;
	l->data = data;
	pthread_mutex_lock (&manager->lock);
	for (last = &manager->listeners; *last; last = &(*last)->next)
		;
	*last = l;
	pthread_mutex_unlock (&manager->lock);
	return 0;
}

void libvlc_event_detach (libvlc_event_manager_t *manager, int type, libvlc_callback_t callback, void *data)
{
	pthread_mutex_lock (&manager->lock);
	for (listener **l = &manager->listeners; *l; l = &(*l)->next)
		if ((*l)->type == type && (*l)->callback == callback && (*l)->data == data) {
			listener *gone = *l;
			*l = gone->next;
			free (gone);
			break;
		}
	pthread_mutex_unlock (&manager->lock);
}

libvlc_media_player_t *libvlc_media_player_new (libvlc_instance_t *instance)
{
	libvlc_media_player_t *player = calloc (1, sizeof *player);
	player->refs = 1;
	player->state = NothingSpecial;
	pthread_mutex_init (&player->lock, NULL);
	pthread_mutex_init (&player->events.lock, NULL);
	player->events.owner = player;
	return player;
}

static void end_input (libvlc_media_player_t *player)
{
	if (player->has_input) {
		pthread_join (player->input, NULL);
		player->has_input = 0;
	}
}

// A new media ends the one playing, without an event, as libVLC does.
void libvlc_media_player_set_media (libvlc_media_player_t *player, libvlc_media_t *media)
{
	pthread_mutex_lock (&player->lock);
	end_input (player);
	player->state = NothingSpecial;
	if (media)
		libvlc_media_retain (media);
	libvlc_media_release (player->media);
	player->media = media;
	pthread_mutex_unlock (&player->lock);
}

libvlc_media_player_t *libvlc_media_player_new_from_media (libvlc_media_t *media)
{
	libvlc_media_player_t *player = libvlc_media_player_new (NULL);
	libvlc_media_player_set_media (player, media);
	return player;
}

libvlc_media_t *libvlc_media_player_get_media (libvlc_media_player_t *player)
{
	pthread_mutex_lock (&player->lock);
	libvlc_media_t *media = player->media;
	if (media)
		libvlc_media_retain (media);
	pthread_mutex_unlock (&player->lock);
	return media;
}

int libvlc_media_player_get_state (libvlc_media_player_t *player) { return player->state; }
int libvlc_media_player_is_playing (libvlc_media_player_t *player) { return player->state == Playing; }

// The input thread: opens the media and plays it.
static void *input_thread (void *arg)
{
	libvlc_media_player_t *player = arg;
	player->state = Opening;
	send_event (player, MediaPlayerOpening);
	player->state = Playing;
	send_event (player, MediaPlayerPlaying);
	return NULL;
}

int libvlc_media_player_play (libvlc_media_player_t *player)
{
	pthread_mutex_lock (&player->lock);
	if (player->has_input || !player->media) {
		pthread_mutex_unlock (&player->lock);
		return player->media ? 0 : -1;
	}
	player->has_input = 1;
	pthread_create (&player->input, NULL, input_thread, player);
	pthread_mutex_unlock (&player->lock);
	return 0;
}

void libvlc_media_player_stop (libvlc_media_player_t *player)
{
	pthread_mutex_lock (&player->lock);
	end_input (player);
	int was = player->state;
	player->state = Stopped;
	pthread_mutex_unlock (&player->lock);
	if (was != Stopped)
		send_event (player, MediaPlayerStopped);
}

void libvlc_media_player_retain (libvlc_media_player_t *player) { __sync_add_and_fetch (&player->refs, 1); }
void libvlc_media_player_release (libvlc_media_player_t *player)
{
	if (__sync_sub_and_fetch (&player->refs, 1) > 0)
		return;
	end_input (player);
	libvlc_media_release (player->media);
	for (listener *l = player->events.listeners, *next; l; l = next) {
		next = l->next;
		free (l);
	}
	free (player);
}
