<?xml version="1.0" encoding="utf-8"?>
<!--
  PostgreSQL script of a database structure model (the <Databases><Database> XML that 001_DBStructure writes).
  Each statement is followed by the batch separator line of ScriptExecutor and BatchScriptWriter (template "go").
  Schema, table, column and constraint names are quoted ("Schema"."Table"), so they keep their case; type names are not,
  as columns name them unquoted. View, function and procedure texts are whole statements.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="text" encoding="utf-8"/>
  <xsl:variable name="apos">'</xsl:variable>

  <xsl:template match="/">
    <xsl:apply-templates select="//Database"/>
  </xsl:template>

  <xsl:template match="Database">
    <xsl:apply-templates select="Schemas/Schema"/>
    <xsl:apply-templates select="Types/Type"/>
    <xsl:apply-templates select="Tables/Table/DropForeignKeys/ForeignKey" mode="drop"/>
    <xsl:apply-templates select="Tables/Table"/>
    <xsl:apply-templates select="Tables/Table/ForeignKeys/ForeignKey"/>
    <xsl:apply-templates select="Functions/Function"/>
    <xsl:apply-templates select="Views/View"/>
    <xsl:apply-templates select="StoredProcedures/StoredProcedure"/>
  </xsl:template>

  <xsl:template match="Schema">CREATE SCHEMA IF NOT EXISTS "<xsl:value-of select="@Name"/>";<xsl:call-template name="go"/></xsl:template>

  <xsl:template match="Type">CREATE DOMAIN <xsl:value-of select="@Name"/> AS <xsl:value-of select="@BaseType"/><xsl:if test="@AllowNulls = '0'"> NOT NULL</xsl:if>;<xsl:call-template name="go"/></xsl:template>

  <xsl:template match="Table">
    <xsl:variable name="t"><xsl:apply-templates select="." mode="name"/></xsl:variable>
    <xsl:if test="Columns/Column">
      <xsl:value-of select="concat('CREATE TABLE ', $t, ' (')"/>
      <xsl:for-each select="Columns/Column">
        <xsl:if test="position() > 1">,</xsl:if>
        <xsl:text>&#10;  </xsl:text>
        <xsl:apply-templates select="." mode="def"/>
      </xsl:for-each>
      <xsl:text>&#10;);</xsl:text>
      <xsl:call-template name="go"/>
    </xsl:if>
    <xsl:for-each select="PrimaryKey">ALTER TABLE <xsl:value-of select="$t"/> ADD <xsl:call-template name="constraint"/>PRIMARY KEY <xsl:call-template name="columns"/>;<xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="AddColumns/Column">ALTER TABLE <xsl:value-of select="$t"/> ADD COLUMN <xsl:apply-templates select="." mode="def"/>;<xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="AlterColumns/Column">
      <xsl:variable name="type"><xsl:apply-templates select="." mode="type"/></xsl:variable>
      <xsl:value-of select="concat('ALTER TABLE ', $t, ' ALTER COLUMN &quot;', @Name, '&quot; TYPE ', $type, ' USING &quot;', @Name, '&quot;::', $type)"/>, ALTER COLUMN "<xsl:value-of select="@Name"/>"<xsl:choose><xsl:when test="@IsNullable = '1'"> DROP</xsl:when><xsl:otherwise> SET</xsl:otherwise></xsl:choose> NOT NULL;<xsl:call-template name="go"/>
    </xsl:for-each>
    <xsl:for-each select="DropColumns/Column">ALTER TABLE <xsl:value-of select="$t"/> DROP COLUMN "<xsl:value-of select="@Name"/>";<xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="Columns/Column[@Comment != ''] | AddColumns/Column[@Comment != '']">COMMENT ON COLUMN <xsl:value-of select="$t"/>."<xsl:value-of select="@Name"/>" IS '<xsl:call-template name="escape"><xsl:with-param name="text" select="@Comment"/></xsl:call-template>';<xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="UniqueConstraints/UniqueConstraint">ALTER TABLE <xsl:value-of select="$t"/> ADD <xsl:call-template name="constraint"/>UNIQUE <xsl:call-template name="columns"/>;<xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="CheckConstraints/CheckConstraint">ALTER TABLE <xsl:value-of select="$t"/> ADD <xsl:call-template name="constraint"/>CHECK (<xsl:value-of select="."/>);<xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="Indexes/Index">CREATE <xsl:if test="@Unique = '1'">UNIQUE </xsl:if>INDEX "<xsl:value-of select="@Name"/>" ON <xsl:value-of select="$t"/><xsl:text> </xsl:text><xsl:call-template name="columns"><xsl:with-param name="sorted" select="true()"/></xsl:call-template>;<xsl:call-template name="go"/></xsl:for-each>
  </xsl:template>

  <xsl:template match="ForeignKey">ALTER TABLE <xsl:apply-templates select="../.." mode="name"/> ADD <xsl:call-template name="constraint"/>FOREIGN KEY ("<xsl:value-of select="@Column"/>") REFERENCES <xsl:if test="@TableSchema != ''">"<xsl:value-of select="@TableSchema"/>".</xsl:if>"<xsl:value-of select="@Table"/>" ("<xsl:value-of select="@TableColumn"/>")<xsl:if test="@CascadeDelete = '1'"> ON DELETE CASCADE</xsl:if><xsl:if test="@CascadeUpdate = '1'"> ON UPDATE CASCADE</xsl:if>;<xsl:call-template name="go"/></xsl:template>

  <xsl:template match="ForeignKey" mode="drop">ALTER TABLE <xsl:apply-templates select="../.." mode="name"/> DROP CONSTRAINT "<xsl:value-of select="@Name"/>";<xsl:call-template name="go"/></xsl:template>

  <xsl:template match="Function | View | StoredProcedure"><xsl:value-of select="."/><xsl:call-template name="go"/></xsl:template>

  <xsl:template match="Table" mode="name"><xsl:if test="@Schema != ''">"<xsl:value-of select="@Schema"/>".</xsl:if>"<xsl:value-of select="@Name"/>"</xsl:template>

  <xsl:template match="Column" mode="def">"<xsl:value-of select="@Name"/>" <xsl:apply-templates select="." mode="type"/>
    <xsl:if test="@Identity = '1'"> GENERATED BY DEFAULT AS IDENTITY</xsl:if>
    <xsl:if test="DefaultConstraint or @DefaultValue"> DEFAULT '<xsl:call-template name="escape"><xsl:with-param name="text" select="(@DefaultValue | DefaultConstraint)[last()]"/></xsl:call-template>'</xsl:if>
    <xsl:if test="@IsNullable != '1'"> NOT NULL</xsl:if>
  </xsl:template>

  <xsl:template match="Column" mode="type">
    <xsl:variable name="type" select="translate(@Type, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')"/>
    <xsl:choose>
      <xsl:when test="$type = 'int'">integer</xsl:when>
      <xsl:when test="$type = 'byte'">smallint</xsl:when>
      <xsl:when test="$type = 'decimal'">numeric<xsl:if test="@Precision != ''">(<xsl:value-of select="@Precision"/><xsl:if test="@Scale != ''">, <xsl:value-of select="@Scale"/></xsl:if>)</xsl:if></xsl:when>
      <xsl:when test="$type = 'float'">double precision</xsl:when>
      <xsl:when test="$type = 'money'">numeric(19, 4)</xsl:when>
      <xsl:when test="$type = 'bool' or $type = 'boolean'">boolean</xsl:when>
      <xsl:when test="$type = 'datetime'">timestamp</xsl:when>
      <xsl:when test="$type = 'binary'">bytea</xsl:when>
      <xsl:when test="$type = 'varchar' or $type = 'string'">varchar<xsl:call-template name="length"/></xsl:when>
      <xsl:when test="$type = 'variant'">text</xsl:when>
      <xsl:when test="$type = 'guid'">uuid</xsl:when>
      <xsl:otherwise><xsl:value-of select="@Type"/><xsl:call-template name="length"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template name="length"><xsl:if test="@Length != ''">(<xsl:value-of select="@Length"/>)</xsl:if></xsl:template>

  <xsl:template name="constraint"><xsl:if test="@Name != ''">CONSTRAINT "<xsl:value-of select="@Name"/>" </xsl:if></xsl:template>

  <xsl:template name="columns">
    <xsl:param name="sorted" select="false()"/>
    <xsl:text>(</xsl:text>
    <xsl:for-each select="Column">
      <xsl:sort select="@SeqNumber" data-type="number"/>
      <xsl:if test="position() > 1">, </xsl:if>"<xsl:value-of select="@Name"/>"<xsl:if test="$sorted and starts-with(translate(@Sorting, 'd', 'D'), 'D')"> DESC</xsl:if>
    </xsl:for-each>
    <xsl:text>)</xsl:text>
  </xsl:template>

  <xsl:template name="escape">
    <xsl:param name="text"/>
    <xsl:choose>
      <xsl:when test="contains($text, $apos)"><xsl:value-of select="concat(substring-before($text, $apos), $apos, $apos)"/><xsl:call-template name="escape"><xsl:with-param name="text" select="substring-after($text, $apos)"/></xsl:call-template></xsl:when>
      <xsl:otherwise><xsl:value-of select="$text"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template name="go"><xsl:text>&#10;--pgsql:go&#10;</xsl:text></xsl:template>
</xsl:stylesheet>
