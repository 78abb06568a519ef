<?xml version="1.0" encoding="utf-8"?>
<!--
  SQL Server script of a database structure model (the <Databases><Database> XML that 001_DBStructure writes).
  Each statement is followed by a "go" line, the batch separator of ScriptExecutor and BatchScriptWriter.
  String columns are nchar/nvarchar/ntext where the Database element has StringDBType="Unicode" (SqlDialect.TransformXmlModel).
  A unique constraint on a nullable column also takes a computed column (KeyColumn where the column is null), so that nulls do not collide.
  View, function and procedure texts are whole statements.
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

  <xsl:template match="Schema">IF SCHEMA_ID(N'<xsl:value-of select="@Name"/>') IS NULL EXEC(N'CREATE SCHEMA [<xsl:value-of select="@Name"/>]')<xsl:call-template name="go"/></xsl:template>

  <xsl:template match="Type">EXEC sp_addtype N'<xsl:value-of select="@Name"/>', N'<xsl:value-of select="@BaseType"/>', '<xsl:if test="@AllowNulls = '0'">NOT </xsl:if>NULL'<xsl:call-template name="go"/></xsl:template>

  <xsl:template match="Table">
    <xsl:variable name="t"><xsl:apply-templates select="." mode="name"/></xsl:variable>
    <xsl:if test="Columns/Column">
      <xsl:value-of select="concat('CREATE TABLE ', $t, ' (')"/>
      <xsl:for-each select="Columns/Column">
        <xsl:if test="position() > 1">,</xsl:if>
        <xsl:text>&#10;  </xsl:text>
        <xsl:apply-templates select="." mode="def"/>
      </xsl:for-each>
      <xsl:text>&#10;)</xsl:text>
      <xsl:call-template name="go"/>
    </xsl:if>
    <xsl:for-each select="PrimaryKey">ALTER TABLE <xsl:value-of select="$t"/> ADD <xsl:call-template name="constraint"/>PRIMARY KEY <xsl:if test="@Clustered != '1'">NON</xsl:if>CLUSTERED <xsl:call-template name="columns"/><xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="AddColumns/Column">ALTER TABLE <xsl:value-of select="$t"/> ADD <xsl:apply-templates select="." mode="def"/><xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="AlterColumns/Column">ALTER TABLE <xsl:value-of select="$t"/> ALTER COLUMN [<xsl:value-of select="@Name"/>] <xsl:apply-templates select="." mode="type"/><xsl:apply-templates select="." mode="null"/><xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="DropColumns/Column">ALTER TABLE <xsl:value-of select="$t"/> DROP COLUMN [<xsl:value-of select="@Name"/>]<xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="Columns/Column[@Comment != ''] | AddColumns/Column[@Comment != '']">EXEC sp_addextendedproperty N'MS_Description', N'<xsl:call-template name="escape"><xsl:with-param name="text" select="@Comment"/></xsl:call-template>', N'user', N'<xsl:value-of select="../../@Schema"/><xsl:if test="not(../../@Schema != '')">dbo</xsl:if>', N'table', N'<xsl:value-of select="../../@Name"/>', N'column', N'<xsl:value-of select="@Name"/>'<xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="UniqueConstraints/UniqueConstraint">
      <xsl:variable name="key" select="concat(@Name, '_KEY')"/>
      <xsl:if test="@IsColumnNullable = '1' and @KeyColumn != ''">ALTER TABLE <xsl:value-of select="$t"/> ADD [<xsl:value-of select="$key"/>] AS (CASE WHEN [<xsl:value-of select="Column/@Name"/>] IS NULL THEN [<xsl:value-of select="@KeyColumn"/>] END)<xsl:call-template name="go"/></xsl:if>
      <xsl:text>ALTER TABLE </xsl:text><xsl:value-of select="$t"/> ADD <xsl:call-template name="constraint"/>UNIQUE <xsl:call-template name="columns"><xsl:with-param name="key" select="$key"/></xsl:call-template><xsl:call-template name="go"/>
    </xsl:for-each>
    <xsl:for-each select="CheckConstraints/CheckConstraint">ALTER TABLE <xsl:value-of select="$t"/> ADD <xsl:call-template name="constraint"/>CHECK (<xsl:value-of select="."/>)<xsl:call-template name="go"/></xsl:for-each>
    <xsl:for-each select="Indexes/Index">CREATE <xsl:if test="@Unique = '1'">UNIQUE </xsl:if><xsl:if test="@Clustered != '1'">NON</xsl:if>CLUSTERED INDEX [<xsl:value-of select="@Name"/>] ON <xsl:value-of select="$t"/><xsl:text> </xsl:text><xsl:call-template name="columns"/><xsl:call-template name="go"/></xsl:for-each>
  </xsl:template>

  <xsl:template match="ForeignKey">ALTER TABLE <xsl:apply-templates select="../.." mode="name"/> ADD <xsl:call-template name="constraint"/>FOREIGN KEY ([<xsl:value-of select="@Column"/>]) REFERENCES <xsl:if test="@TableSchema != ''">[<xsl:value-of select="@TableSchema"/>].</xsl:if>[<xsl:value-of select="@Table"/>] ([<xsl:value-of select="@TableColumn"/>])<xsl:if test="@CascadeDelete = '1'"> ON DELETE CASCADE</xsl:if><xsl:if test="@CascadeUpdate = '1'"> ON UPDATE CASCADE</xsl:if><xsl:call-template name="go"/></xsl:template>

  <xsl:template match="ForeignKey" mode="drop">ALTER TABLE <xsl:apply-templates select="../.." mode="name"/> DROP CONSTRAINT [<xsl:value-of select="@Name"/>]<xsl:call-template name="go"/></xsl:template>

  <xsl:template match="Function | View | StoredProcedure"><xsl:value-of select="."/><xsl:call-template name="go"/></xsl:template>

  <xsl:template match="Table" mode="name"><xsl:if test="@Schema != ''">[<xsl:value-of select="@Schema"/>].</xsl:if>[<xsl:value-of select="@Name"/>]</xsl:template>

  <xsl:template match="Column" mode="def">[<xsl:value-of select="@Name"/>] <xsl:apply-templates select="." mode="type"/>
    <xsl:if test="@Identity = '1'"> IDENTITY(1, 1)</xsl:if>
    <xsl:if test="DefaultConstraint or @DefaultValue">
      <xsl:text> </xsl:text><xsl:for-each select="DefaultConstraint"><xsl:call-template name="constraint"/></xsl:for-each>
      <xsl:text>DEFAULT '</xsl:text><xsl:call-template name="escape"><xsl:with-param name="text" select="(@DefaultValue | DefaultConstraint)[last()]"/></xsl:call-template>'</xsl:if>
    <xsl:apply-templates select="." mode="null"/>
  </xsl:template>

  <xsl:template match="Column" mode="null"><xsl:if test="@IsNullable != '1'"> NOT</xsl:if> NULL</xsl:template>

  <xsl:template match="Column" mode="type">
    <xsl:variable name="type" select="translate(@Type, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', 'abcdefghijklmnopqrstuvwxyz')"/>
    <xsl:variable name="n"><xsl:if test="ancestor::Database/@StringDBType = 'Unicode'">n</xsl:if></xsl:variable>
    <xsl:choose>
      <xsl:when test="$type = 'byte'">tinyint</xsl:when>
      <xsl:when test="$type = 'decimal'">decimal<xsl:if test="@Precision != ''">(<xsl:value-of select="@Precision"/><xsl:if test="@Scale != ''">, <xsl:value-of select="@Scale"/></xsl:if>)</xsl:if></xsl:when>
      <xsl:when test="$type = 'bool' or $type = 'boolean'">bit</xsl:when>
      <xsl:when test="$type = 'date'">datetime</xsl:when>
      <xsl:when test="$type = 'binary'">image</xsl:when>
      <xsl:when test="$type = 'char'"><xsl:value-of select="$n"/>char<xsl:call-template name="length"/></xsl:when>
      <xsl:when test="$type = 'varchar' or $type = 'string'"><xsl:value-of select="$n"/>varchar<xsl:call-template name="length"/></xsl:when>
      <xsl:when test="$type = 'text'"><xsl:value-of select="$n"/>text</xsl:when>
      <xsl:when test="$type = 'variant'">sql_variant</xsl:when>
      <xsl:when test="$type = 'guid'">uniqueidentifier</xsl:when>
      <xsl:otherwise><xsl:value-of select="@Type"/><xsl:call-template name="length"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template name="length"><xsl:if test="@Length != ''">(<xsl:value-of select="@Length"/>)</xsl:if></xsl:template>

  <xsl:template name="constraint"><xsl:if test="@Name != ''">CONSTRAINT [<xsl:value-of select="@Name"/>] </xsl:if></xsl:template>

  <xsl:template name="columns">
    <xsl:param name="key"/>
    <xsl:text>(</xsl:text>
    <xsl:for-each select="Column">
      <xsl:sort select="@SeqNumber" data-type="number"/>
      <xsl:if test="position() > 1">, </xsl:if>[<xsl:value-of select="@Name"/>]<xsl:choose><xsl:when test="starts-with(translate(@Sorting, 'd', 'D'), 'D')"> DESC</xsl:when><xsl:otherwise> ASC</xsl:otherwise></xsl:choose>
    </xsl:for-each>
    <xsl:if test="$key and @IsColumnNullable = '1' and @KeyColumn != ''">, [<xsl:value-of select="$key"/>]</xsl:if>
    <xsl:text>)</xsl:text>
  </xsl:template>

  <xsl:template name="escape">
    <xsl:param name="text"/>
    <xsl:choose>
      <xsl:when test="contains($text, $apos)"><xsl:value-of select="concat(substring-before($text, $apos), $apos, $apos)"/><xsl:call-template name="escape"><xsl:with-param name="text" select="substring-after($text, $apos)"/></xsl:call-template></xsl:when>
      <xsl:otherwise><xsl:value-of select="$text"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

  <xsl:template name="go"><xsl:text>&#10;go&#10;</xsl:text></xsl:template>
</xsl:stylesheet>
