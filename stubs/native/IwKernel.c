/* Stand-in for the geometry kernel that GeometryKernelBridge imports from (IwKernel): a host that can't be had here.
 * It exports, under the names and ordinals that GeometryKernelBridge's declarations give, the entry points that its jobs reach:
 * a memory pool that counts its blocks, a brep read from the stand-in's own plain file format (README),
 * the brep's id interface and queries, the kernel's destroy and free calls, the locale facet destructors and locks.
 * Built with stubs/native/crt.c as libIwKernel.so. */
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ORDINAL(name) __asm__("\"" name "\"")

/* a memory pool: the count of its live blocks */
typedef struct IwMemPool {
	long blocks;
} IwMemPool;

/* every block that the kernel hands out starts with the pool that it came from */
typedef struct Block {
	IwMemPool *pool;
	long reserved;
} Block;

/* the C runtime's heap, a pool like the others */
static IwMemPool heap;

static void *pool_alloc(IwMemPool *pool, size_t size)
{
	Block *block = calloc(1, sizeof(Block) + size);
	if (block == NULL)
		return NULL;
	block->pool = pool;
	pool->blocks++;
	return block + 1;
}

static void pool_free(void *pointer)
{
	if (pointer == NULL)
		return;
	Block *block = (Block *)pointer - 1;
	block->pool->blocks--;
	free(block);
}

IwMemPool *IwMemPool_Create(int kind, unsigned blockSize, unsigned blockCount) ORDINAL("#21992");
IwMemPool *IwMemPool_Create(int kind, unsigned blockSize, unsigned blockCount)
{
	(void)kind; (void)blockSize; (void)blockCount;
	return calloc(1, sizeof(IwMemPool));
}

IwMemPool *IwObject_GetMemPool(void *object) ORDINAL("#21824");
IwMemPool *IwObject_GetMemPool(void *object)
{
	return ((Block *)object - 1)->pool;
}

void iwos_Free(void *block, IwMemPool *pool) ORDINAL("#21990");
void iwos_Free(void *block, IwMemPool *pool)
{
	(void)pool;
	pool_free(block);
}

/* a context keeps the pool that its objects come from */
void *IwContext_Construct(void *context, IwMemPool *pool, unsigned o1, unsigned o2, unsigned o3, unsigned o4) ORDINAL("#19845");
void *IwContext_Construct(void *context, IwMemPool *pool, unsigned o1, unsigned o2, unsigned o3, unsigned o4)
{
	*(IwMemPool **)context = pool;
	(void)o1; (void)o2; (void)o3; (void)o4;
	return context;
}

void *IwObjectAllocate(size_t size, void *context) ORDINAL("#19791");
void *IwObjectAllocate(size_t size, void *context)
{
	return pool_alloc(*(IwMemPool **)context, size);
}

/* the C runtime's heap calls */
void *crt_malloc(size_t size) ORDINAL("#22625");
void *crt_malloc(size_t size) { return pool_alloc(&heap, size); }
void *crt_new(size_t size) ORDINAL("#19787");
void *crt_new(size_t size) { return pool_alloc(&heap, size); }
void crt_free(void *block) ORDINAL("#22628");
void crt_free(void *block) { pool_free(block); }
void crt_delete(void *block) ORDINAL("#22468");
void crt_delete(void *block) { pool_free(block); }
void HwFree(void *block) ORDINAL("#17012");
void HwFree(void *block) { pool_free(block); }

/* destroying a kernel object gives its block back to its pool */
void IwAttribute_Destroy(void *attribute) ORDINAL("#21829");
void IwAttribute_Destroy(void *attribute) { pool_free(attribute); }
void IwMeshToNurbs_Destroy(void *converter) ORDINAL("#19019");
void IwMeshToNurbs_Destroy(void *converter) { pool_free(converter); }
void HwProgressTrackerInterface_Destroy(void *tracker) ORDINAL("#19282");
void HwProgressTrackerInterface_Destroy(void *tracker) { pool_free(tracker); }
void HwAbstractMessageLogger_Destroy(void *logger) ORDINAL("#18803");
void HwAbstractMessageLogger_Destroy(void *logger) { pool_free(logger); }

/* locale facets: a facet starts with its reference count; a facet node is the next node, then its facet */
typedef struct Facet {
	long references;
} Facet;

typedef struct FacetNode {
	struct FacetNode *next;
	Facet *facet;
} FacetNode;

void LocaleFacetDestructor(Facet *facet)
{
	pool_free(facet);
}

void FacetNodeDestructor(FacetNode *node)
{
	if (node->facet != NULL && --node->facet->references == 0)
		LocaleFacetDestructor(node->facet);
}

static pthread_mutex_t locks[8];

__attribute__((constructor)) static void init_locks(void)
{
	pthread_mutexattr_t attributes;
	pthread_mutexattr_init(&attributes);
	pthread_mutexattr_settype(&attributes, PTHREAD_MUTEX_RECURSIVE);
	for (int i = 0; i < 8; i++)
		pthread_mutex_init(&locks[i], &attributes);
}

void LockitLock(int lockKind) ORDINAL("#23969");
void LockitLock(int lockKind) { pthread_mutex_lock(&locks[lockKind & 7]); }
void LockitUnlock(int lockKind) ORDINAL("#23970");
void LockitUnlock(int lockKind) { pthread_mutex_unlock(&locks[lockKind & 7]); }

/* the brep: its objects in the order that they were made */
enum Kind { VERTEX, EDGE, CURVE, LOOP, EDGEUSE, VERTEXUSE };

typedef struct Object {
	enum Kind kind;
} Object;

typedef struct Vertex {
	Object object;
} Vertex;

typedef struct Edge {
	Object object;
	Vertex *vertices[2];
} Edge;

typedef struct Loop {
	Object object;
	int outer;
} Loop;

typedef struct Vertexuse {
	Object object;
	Vertex *vertex;
} Vertexuse;

typedef struct Edgeuse {
	Object object;
	Loop *loop;
	Edge *edge;
	Object *uv_curve;
	Vertexuse *start;
	int orientation;
} Edgeuse;

typedef struct IwBrep {
	double tolerance;
	int count;
	Object **objects;
} IwBrep;

static Object *make(IwBrep *brep, IwMemPool *pool, enum Kind kind, size_t size)
{
	Object *object = pool_alloc(pool, size);
	object->kind = kind;
	brep->objects = realloc(brep->objects, (brep->count + 1) * sizeof(Object *));
	brep->objects[brep->count++] = object;
	return object;
}

/* the object with this id (its place in the brep, from 1) when it is of this kind */
static Object *object_of(IwBrep *brep, int id, enum Kind kind)
{
	if (id < 1 || id > brep->count || brep->objects[id - 1]->kind != kind)
		return NULL;
	return brep->objects[id - 1];
}

/* reads a brep in the stand-in's plain format (README); NULL, with the reason on stderr, when the file is wrong */
IwBrep *ReadBrepFile(void *context, const char *fileName)
{
	IwMemPool *pool = *(IwMemPool **)context;
	FILE *file = fopen(fileName, "r");
	if (file == NULL) {
		perror(fileName);
		return NULL;
	}
	IwBrep *brep = pool_alloc(pool, sizeof(IwBrep));
	char line[256], word[32], text[32];
	int number = 0, a, b, c, d, ok = 1;
	while (ok && fgets(line, sizeof line, file) != NULL) {
		number++;
		char *comment = strchr(line, '#');
		if (comment != NULL)
			*comment = '\0';
		if (sscanf(line, "%31s", word) != 1)
			continue;
		if (strcmp(word, "tolerance") == 0) {
			ok = sscanf(line, "%*s %lf", &brep->tolerance) == 1;
		} else if (strcmp(word, "vertex") == 0) {
			make(brep, pool, VERTEX, sizeof(Vertex));
		} else if (strcmp(word, "curve") == 0) {
			make(brep, pool, CURVE, sizeof(Object));
		} else if (strcmp(word, "edge") == 0) {
			ok = sscanf(line, "%*s %d %d", &a, &b) == 2 && object_of(brep, a, VERTEX) && object_of(brep, b, VERTEX);
			if (ok) {
				Edge *edge = (Edge *)make(brep, pool, EDGE, sizeof(Edge));
				edge->vertices[0] = (Vertex *)object_of(brep, a, VERTEX);
				edge->vertices[1] = (Vertex *)object_of(brep, b, VERTEX);
			}
		} else if (strcmp(word, "loop") == 0) {
			ok = sscanf(line, "%*s %31s", text) == 1 && (strcmp(text, "outer") == 0 || strcmp(text, "inner") == 0);
			if (ok)
				((Loop *)make(brep, pool, LOOP, sizeof(Loop)))->outer = strcmp(text, "outer") == 0;
		} else if (strcmp(word, "edgeuse") == 0) {
			ok = sscanf(line, "%*s %d %d %d %d %31s", &a, &b, &c, &d, text) == 5 && object_of(brep, a, LOOP)
				&& object_of(brep, b, EDGE) && object_of(brep, c, CURVE) && object_of(brep, d, VERTEX)
				&& (strcmp(text, "same") == 0 || strcmp(text, "opposite") == 0);
			if (ok) {
				Edgeuse *use = (Edgeuse *)make(brep, pool, EDGEUSE, sizeof(Edgeuse));
				use->loop = (Loop *)object_of(brep, a, LOOP);
				use->edge = (Edge *)object_of(brep, b, EDGE);
				use->uv_curve = object_of(brep, c, CURVE);
				use->orientation = strcmp(text, "opposite") == 0;
				use->start = (Vertexuse *)make(brep, pool, VERTEXUSE, sizeof(Vertexuse));
				use->start->vertex = (Vertex *)object_of(brep, d, VERTEX);
			}
		} else {
			ok = 0;
		}
	}
	fclose(file);
	if (!ok) {
		fprintf(stderr, "%s:%d: not a brep line\n", fileName, number);
		return NULL;
	}
	return brep;
}

double IwBrep_GetTolerance(IwBrep *brep) ORDINAL("#20214");
double IwBrep_GetTolerance(IwBrep *brep) { return brep->tolerance; }

int IwLoop_IsOuterLoop(Loop *loop) ORDINAL("#17801");
int IwLoop_IsOuterLoop(Loop *loop) { return loop->outer; }

Vertex *IwEdge_GetOtherVertex(Edge *edge, Vertex *vertex) ORDINAL("#16425");
Vertex *IwEdge_GetOtherVertex(Edge *edge, Vertex *vertex)
{
	return edge->vertices[0] == vertex ? edge->vertices[1] : edge->vertices[0];
}

Vertexuse *IwEdgeuse_GetVertexuse(Edgeuse *use) ORDINAL("#16434");
Vertexuse *IwEdgeuse_GetVertexuse(Edgeuse *use) { return use->start; }
Edge *IwEdgeuse_GetEdge(Edgeuse *use) ORDINAL("#16432");
Edge *IwEdgeuse_GetEdge(Edgeuse *use) { return use->edge; }
Object *IwEdgeuse_GetUVCurve(Edgeuse *use) ORDINAL("#16438");
Object *IwEdgeuse_GetUVCurve(Edgeuse *use) { return use->uv_curve; }
int IwEdgeuse_GetOrientation(Edgeuse *use) ORDINAL("#16437");
int IwEdgeuse_GetOrientation(Edgeuse *use) { return use->orientation; }
Vertex *IwVertexuse_GetVertex(Vertexuse *use) ORDINAL("#17314");
Vertex *IwVertexuse_GetVertex(Vertexuse *use) { return use->vertex; }

/* the id interface numbers a brep's objects from 1 in the order that they were made;
 * the last one constructed is the one that the NURBS (and SubD NURBS) interface answers through */
typedef struct IwBrepIDInterface {
	IwBrep *brep;
} IwBrepIDInterface;

static IwBrepIDInterface *current;

IwBrepIDInterface *IwBrepIDInterface_Construct(IwBrepIDInterface *ids, IwBrep *brep) ORDINAL("#18568");
IwBrepIDInterface *IwBrepIDInterface_Construct(IwBrepIDInterface *ids, IwBrep *brep)
{
	ids->brep = brep;
	current = ids;
	return ids;
}

IwBrepIDInterface *GetBrepIDInterface(void) ORDINAL("#17199");
IwBrepIDInterface *GetBrepIDInterface(void) { return current; }

void ReleaseBrepIDInterface(void) ORDINAL("#17222");
void ReleaseBrepIDInterface(void)
{
	if (current != NULL)
		current->brep = NULL;
	current = NULL;
}

void SubDNurbsInterfaceDestructor(void)
{
	ReleaseBrepIDInterface();
}

IwBrep *IwBrepIDInterface_GetBrep(IwBrepIDInterface *ids) ORDINAL("#18278");
IwBrep *IwBrepIDInterface_GetBrep(IwBrepIDInterface *ids) { return ids->brep; }

int IwBrepIDInterface_GetID(IwBrepIDInterface *ids, void *item) ORDINAL("#18274");
int IwBrepIDInterface_GetID(IwBrepIDInterface *ids, void *item)
{
	for (int i = 0; i < ids->brep->count; i++)
		if (ids->brep->objects[i] == item)
			return i + 1;
	return -1;
}

Loop *IwBrepIDInterface_GetLoop(IwBrepIDInterface *ids, int id) ORDINAL("#18247");
Loop *IwBrepIDInterface_GetLoop(IwBrepIDInterface *ids, int id) { return (Loop *)object_of(ids->brep, id, LOOP); }
Edgeuse *IwBrepIDInterface_GetEdgeuse(IwBrepIDInterface *ids, int id) ORDINAL("#18251");
Edgeuse *IwBrepIDInterface_GetEdgeuse(IwBrepIDInterface *ids, int id) { return (Edgeuse *)object_of(ids->brep, id, EDGEUSE); }
