<?xml version="1.0" encoding="utf-8"?>
<!-- Turns the Directions.xml that dlgDrivingDirections writes into the page it prints or saves.
     The route map is Directions.jpg beside it. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
	<xsl:output method="html" encoding="utf-8"/>
	<xsl:template match="/DrivingDirections">
		<html>
			<head><title>Directions</title></head>
			<body style="font-family: Tahoma, sans-serif; font-size: 10pt">
				<h3>Directions</h3>
				<p>
					<b>Start: </b><xsl:value-of select="Addresses/StartAddress/Address"/><br/>
					<xsl:value-of select="Addresses/StartAddress/CityStateZip"/>
				</p>
				<p>
					<b>End: </b><xsl:value-of select="Addresses/EndAddress/Address"/><br/>
					<xsl:value-of select="Addresses/EndAddress/CityStateZip"/><br/>
					<xsl:value-of select="Addresses/EndAddress/Phone"/>
				</p>
				<p><xsl:value-of select="Totals/Dist"/><xsl:value-of select="Totals/Time"/></p>
				<img src="Directions.jpg"/>
				<table>
					<xsl:for-each select="DrivingDirection">
						<tr>
							<td><xsl:value-of select="position()"/>.</td>
							<td><xsl:value-of select="Instruction"/></td>
							<td><xsl:value-of select="Distance"/></td>
						</tr>
					</xsl:for-each>
				</table>
			</body>
		</html>
	</xsl:template>
</xsl:stylesheet>
