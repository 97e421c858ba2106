/*
 * Stand-in for BirdConv.dll, the vendor's converter that Ene_Win's J-BIRD import
 * (MainFrm.BirdRead) calls through BIRDCONV.BirdConv; the vendor's library cannot be had.
 * This one does the conversion itself: geodetic latitude and longitude to Japan's plane
 * rectangular coordinates (平面直角座標系, zones I-XIX), by the transverse Mercator
 * (Gauss-Krüger) projection in Krüger's series in n (to n^5), scale factor 0.9999 on the
 * zone's central meridian.
 *
 *   int BirdConv(int zFlag, int orgindex, double latitude, double longitude,
 *                double *ox, double *oy)
 *
 * zFlag     the geodetic datum, as BirdRead reads it from column 60 (index 59) of the
 *           file's first line, the J-BIRD datum field:
 *             1 = world geodetic system (WGS84 / JGD2000 / JGD2011): GRS80 ellipsoid
 *             2 = Tokyo datum: Bessel ellipsoid
 *           (BirdRead passes only 1 or 2; the zone origins are the same numbers in both.)
 * orgindex  the zone, 1-19 (BirdDlg's cmbZone.SelectedIndex + 1).
 * latitude, longitude
 *           decimal degrees, as the J-BIRD fields hold them (F9.5 in columns 18-26 and
 *           F10.5 in columns 27-36; BirdRead passes the fields' values as they stand).
 * ox, oy    out: X (northward from the zone origin) and Y (eastward), in metres. BirdRead
 *           stores ox as its y and oy as its x.
 * Returns 0 when ox and oy were written; -1 for a zFlag or zone outside those above, and
 * then ox and oy are left as they were. BirdRead does not look at the return value.
 */
#include <math.h>

/* the zones' origins, as the plane rectangular coordinate system publishes them
   (平成14年国土交通省告示第9号): latitude, longitude in degrees and minutes */
static const double zone_origin[19][2] = {
	{33.0, 129.0 + 30.0 / 60},	/* I */
	{33.0, 131.0},			/* II */
	{36.0, 132.0 + 10.0 / 60},	/* III */
	{33.0, 133.0 + 30.0 / 60},	/* IV */
	{36.0, 134.0 + 20.0 / 60},	/* V */
	{36.0, 136.0},			/* VI */
	{36.0, 137.0 + 10.0 / 60},	/* VII */
	{36.0, 138.0 + 30.0 / 60},	/* VIII */
	{36.0, 139.0 + 50.0 / 60},	/* IX */
	{40.0, 140.0 + 50.0 / 60},	/* X */
	{44.0, 140.0 + 15.0 / 60},	/* XI */
	{44.0, 142.0 + 15.0 / 60},	/* XII */
	{44.0, 144.0 + 15.0 / 60},	/* XIII */
	{26.0, 142.0},			/* XIV */
	{26.0, 127.0 + 30.0 / 60},	/* XV */
	{26.0, 124.0},			/* XVI */
	{26.0, 131.0},			/* XVII */
	{20.0, 136.0},			/* XVIII */
	{26.0, 154.0},			/* XIX */
};

/* meridian arc length from the equator to phi, in units of a/(1+n) */
static double arc(double n, double phi)
{
	double n2 = n * n, n3 = n2 * n, n4 = n3 * n, n5 = n4 * n;
	return (1 + n2 / 4 + n4 / 64) * phi
		- 1.5 * (n - n3 / 8 - n5 / 64) * sin(2 * phi)
		+ 15.0 / 16 * (n2 - n4 / 4) * sin(4 * phi)
		- 35.0 / 48 * (n3 - 5 * n5 / 16) * sin(6 * phi)
		+ 315.0 / 512 * n4 * sin(8 * phi)
		- 693.0 / 1280 * n5 * sin(10 * phi);
}

int BirdConv(int zFlag, int orgindex, double latitude, double longitude, double *ox, double *oy)
{
	const double m0 = 0.9999, rad = M_PI / 180;
	double a, f, n, e, A, alpha[5], phi, phi0, dl, t, xi, eta, x, y;
	int j;

	if (zFlag == 1) {
		a = 6378137.0;
		f = 1 / 298.257222101;
	}
	else if (zFlag == 2) {
		a = 6377397.155;
		f = 1 / 299.152813;
	}
	else
		return -1;
	if (orgindex < 1 || orgindex > 19)
		return -1;

	n = f / (2 - f);
	e = 2 * sqrt(n) / (1 + n);
	A = m0 * a / (1 + n) * (1 + n * n / 4 + pow(n, 4) / 64);
	alpha[0] = n / 2 - 2 * n * n / 3 + 5 * pow(n, 3) / 16 + 41 * pow(n, 4) / 180 - 127 * pow(n, 5) / 288;
	alpha[1] = 13 * n * n / 48 - 3 * pow(n, 3) / 5 + 557 * pow(n, 4) / 1440 + 281 * pow(n, 5) / 630;
	alpha[2] = 61 * pow(n, 3) / 240 - 103 * pow(n, 4) / 140 + 15061 * pow(n, 5) / 26880;
	alpha[3] = 49561 * pow(n, 4) / 161280 - 179 * pow(n, 5) / 168;
	alpha[4] = 34729 * pow(n, 5) / 80640;

	phi = latitude * rad;
	phi0 = zone_origin[orgindex - 1][0] * rad;
	dl = (longitude - zone_origin[orgindex - 1][1]) * rad;

	/* conformal latitude (as its tangent), then the Gauss-Schreiber coordinates */
	t = sinh(atanh(sin(phi)) - e * atanh(e * sin(phi)));
	xi = atan2(t, cos(dl));
	eta = atanh(sin(dl) / sqrt(1 + t * t));

	x = xi;
	y = eta;
	for (j = 1; j <= 5; j++) {
		x += alpha[j - 1] * sin(2 * j * xi) * cosh(2 * j * eta);
		y += alpha[j - 1] * cos(2 * j * xi) * sinh(2 * j * eta);
	}
	*ox = A * x - m0 * a / (1 + n) * arc(n, phi0);
	*oy = A * y;
	return 0;
}
