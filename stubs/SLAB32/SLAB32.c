/*
 * Stand-in for SLAB32.DLL, the native SLAB dense-gas dispersion model that SLABApp (005) calls
 * through its export SLAB32. It keeps the export and the 5 x 61 result array, but computes a
 * ground-level Gaussian plume with Briggs dispersion coefficients instead of the SLAB equations.
 *
 * arr   : float[5,61], row-major (arr[i*61+j]); row 0 = downwind distance (m) of each contour
 *         point, row 1 = centreline volume fraction there, row 2 = half width (m) where the
 *         concentration is still cvloc
 * return: number of contour points, 0 when the concentration never reaches cvloc
 */
#include <math.h>
#include <stdint.h>

#define NCOL 61

/* sigma = a x (1 + b x)^p, per stability A-F; sy b is 0.0001 rural, 0.0004 urban, p -0.5 */
static const double sy_rural[6] = { 0.22, 0.16, 0.11, 0.08, 0.06, 0.04 };
static const double sy_urban[6] = { 0.32, 0.32, 0.22, 0.16, 0.11, 0.11 };
static const double sz_rural[6][3] = { { 0.20, 0, 0 }, { 0.12, 0, 0 }, { 0.08, 0.0002, -0.5 },
    { 0.06, 0.0015, -0.5 }, { 0.03, 0.0003, -1 }, { 0.016, 0.0003, -1 } };
static const double sz_urban[6][3] = { { 0.24, 0.001, 0.5 }, { 0.24, 0.001, 0.5 }, { 0.20, 0, 0 },
    { 0.14, 0.0003, -0.5 }, { 0.08, 0.0015, -0.5 }, { 0.08, 0.0015, -0.5 } };

struct plume { double qs, as, hs, ua, rho, z; int k; };

static void sigmas(const struct plume *p, double x, double *sy, double *sz)
{
    int urban = p->z >= 10;   /* surface roughness in cm: town 14, open country 1 */
    const double *c = urban ? sz_urban[p->k] : sz_rural[p->k];
    *sy = (urban ? sy_urban[p->k] : sy_rural[p->k]) * x * pow(1 + (urban ? 0.0004 : 0.0001) * x, -0.5);
    *sy = sqrt(*sy * *sy + p->as / 18.49);   /* area source: initial spread side / 4.3 */
    *sz = c[0] * x * pow(1 + c[1] * x, c[2]);
}

/* ground-level centreline volume fraction at x */
static double conc(const struct plume *p, double x)
{
    double sy, sz;
    sigmas(p, x, &sy, &sz);
    return p->qs / (M_PI * sy * sz * p->ua) * exp(-0.5 * p->hs * p->hs / (sz * sz)) / p->rho;
}

int32_t SLAB32(float *arr, int32_t idspl, float wms, float cps, float tbp, float cmed0, float dhe,
               float cpsl, float rhosl, float ts, float qs, float as, float tsd, float hs, float tav,
               float ta, float ua, float rh, float z, float stab, float cvloc)
{
    struct plume p;
    double x, lo = 0, hi, xmax, sy, sz, c;
    int i, j;

    for (i = 0; i < 5 * NCOL; i++)
        arr[i] = 0;
    p.qs = qs; p.as = idspl == 1 ? as : 0; p.hs = hs; p.ua = ua; p.z = z;
    p.rho = 101325.0 * wms / (8.314 * ta);   /* gas density, kg/m3 (wms in kg/mol) */
    p.k = (int)stab - 1;
    if (p.k < 0) p.k = 0;
    if (p.k > 5) p.k = 5;
    if (qs <= 0 || ua <= 0 || cvloc <= 0 || p.rho <= 0)
        return 0;

    /* farthest point whose centreline concentration is still cvloc */
    for (x = 1; x <= 100000; x *= 1.05)
        if (conc(&p, x) >= cvloc)
            lo = x;
    if (lo == 0)
        return 0;
    hi = lo * 1.05;
    for (i = 0; i < 60; i++) {
        x = (lo + hi) / 2;
        if (conc(&p, x) >= cvloc) lo = x; else hi = x;
    }
    xmax = lo;

    for (j = 0; j < NCOL; j++) {
        x = xmax * (j + 1) / NCOL;
        c = conc(&p, x);
        sigmas(&p, x, &sy, &sz);
        arr[j] = (float)x;
        arr[NCOL + j] = (float)c;
        arr[2 * NCOL + j] = c > cvloc ? (float)(sy * sqrt(2 * log(c / cvloc))) : 0;
    }
    return NCOL;
}
