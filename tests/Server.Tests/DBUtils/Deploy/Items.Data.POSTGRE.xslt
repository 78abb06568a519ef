<?xml version="1.0" encoding="utf-8"?>
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text"/>
  <xsl:template match="/Items">
    <xsl:for-each select="Item">
      <xsl:text>  INSERT INTO "ORG"."T_ITEM" ("Id", "Name", "Price")&#10;  VALUES (</xsl:text>
      <xsl:value-of select="concat(@Id, ', ', &quot;'&quot;, @Name, &quot;', &quot;, @Price)"/>
      <xsl:text>);&#10;  --pgsql:go  &#10;</xsl:text>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
